/*
 * Turns the configured inputs and relays into input and relay models, one per configured item, in
 * source order. A null or empty source collection gives an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.CtPlus;

namespace Galbevex.Challenger.Converter.CtPlus.Helpers
{
	/// <summary>
	/// Transforms the input/output data.
	/// </summary>
	internal class IoTransformer
	{
		private readonly DeviceConfiguration _deviceConfig;

		/// <summary>
		/// Initializes a new instance of the <see cref="IoTransformer"/> class.
		/// </summary>
		/// <param name="deviceConfig">The device configuration.</param>
		/// <exception cref="System.ArgumentNullException">deviceConfig</exception>
		public IoTransformer(DeviceConfiguration deviceConfig)
		{
			// Rejecting a null configuration here lets the Create methods read it without checks.
			_deviceConfig = deviceConfig ?? throw new ArgumentNullException(nameof(deviceConfig));
		}

		/// <summary>
		/// Creates the digital inputs.
		/// </summary>
		/// <returns></returns>
		internal IList<InputModel> CreateInputs()
		{
			// The ?.Any() == true test treats a null collection and an empty one alike, and both
			// fall through to an empty list.
			if (_deviceConfig.Inputs?.Any() == true)
				return _deviceConfig.Inputs.Select(CreateInput).ToList();

			return new List<InputModel>();
		}

		/// <summary>
		/// Creates the input model.
		/// </summary>
		/// <param name="input">The input.</param>
		/// <returns></returns>
		private InputModel CreateInput(Input input)
		{
			// The area number and type are copied as they are, so the input keeps its link to an
			// area by number.
			return new InputModel
			{
				Address = input.Properties.InputNumber,
				Name = input.BaseDevice.DeviceDescription,
				Type = input.Properties.InputType,
				AreaNumber = input.Properties.AreaNumber,
				AreaType = input.Properties.AreaType,
			};
		}

		/// <summary>
		/// Creates the outputs.
		/// </summary>
		/// <returns></returns>
		internal IList<RelayModel> CreateOutputs()
		{
			// Relays are handled like inputs, but only their number and description are carried
			// over.
			if (_deviceConfig.Relays?.Any() == true)
				return _deviceConfig.Relays.Select(CreateRelay).ToList();

			return new List<RelayModel>();
		}

		/// <summary>
		/// Creates the relay model.
		/// </summary>
		/// <param name="relay">The relay.</param>
		/// <returns></returns>
		private RelayModel CreateRelay(Relay relay)
		{
			return new RelayModel
			{
				Address = relay.Properties.RelayNo,
				Name = relay.BaseDevice.DeviceDescription,
			};
		}
	}
}
