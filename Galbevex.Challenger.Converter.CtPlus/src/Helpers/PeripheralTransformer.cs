/*
 * Turns configured automation zones, comm paths and comm devices into native models. Each Create
 * method returns an empty list for a null or empty source and otherwise maps items in source
 * order. Comm devices are filtered before mapping: only hardware-enabled devices at the printer or
 * debug port location are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.CtPlus;

namespace Galbevex.Challenger.Converter.CtPlus.Helpers
{
	/// <summary>
	/// Transforms peripheral device configuration.
	/// </summary>
	internal class PeripheralTransformer
	{
		private readonly DeviceConfiguration _deviceConfig;

		/// <summary>
		/// Initializes a new instance of the <see cref="PeripheralTransformer"/> class.
		/// </summary>
		/// <param name="deviceConfig">The device configuration.</param>
		/// <exception cref="System.ArgumentNullException">deviceConfig</exception>
		public PeripheralTransformer(DeviceConfiguration deviceConfig)
		{
			// Rejecting a null configuration here lets each Create method dereference it directly.
			_deviceConfig = deviceConfig ?? throw new ArgumentNullException(nameof(deviceConfig));
		}

		/// <summary>
		/// Creates the automation zones.
		/// </summary>
		/// <returns></returns>
		internal IList<AutomationZoneModel> CreateAutomationZones()
		{
			// Each zone keeps only its automation number and description.
			if (_deviceConfig.AutomationZones?.Any() == true)
				return _deviceConfig.AutomationZones.Select(CreateAutoZone).ToList();

			return new List<AutomationZoneModel>();
		}

		/// <summary>
		/// Creates the auto zone.
		/// </summary>
		/// <param name="device">The device.</param>
		/// <returns></returns>
		private AutomationZoneModel CreateAutoZone(AutomationZone device)
		{
			return new AutomationZoneModel
			{
				Address = device.Properties.AutomationNo,
				Name = device.BaseDevice.DeviceDescription,
			};
		}

		/// <summary>
		/// Creates the comm paths.
		/// </summary>
		/// <returns></returns>
		internal IList<CommPathModel> CreateCommPaths()
		{
			if (_deviceConfig.CommPaths?.Any() == true)
				return _deviceConfig.CommPaths.Select(CreateCommPath).ToList();

			return new List<CommPathModel>();
		}

		/// <summary>
		/// Creates the comm path.
		/// </summary>
		/// <param name="device">The device.</param>
		/// <returns></returns>
		private CommPathModel CreateCommPath(CommPath device)
		{
			// The path number is the address. Settings are copied under fixed
			// property names, including the credentials and the encryption key, type and length.
			return new CommPathModel
			{
				Address = device.Properties.PathNumber,
				Name = device.Properties.CommPathDescription,
				Properties = new Properties
				{
					{"Enabled", device.Properties.Enabled},
					{"LocalPort", device.Properties.ListenPort},
					{"RemotePort", device.Properties.RemotePort},
					{"TcpClient", device.Properties.TcpClient},
					{"TcpOrUdp", device.Properties.TcpOrUdp},
					{"Username", device.Properties.Username},
					{"UserPassword", device.Properties.UserPassword },
					{"EncryptionType", device.Properties.EncryptionType},
					{"EncryptionKey", device.Properties.EncryptionKey },
					{"EncryptionLength", device.Properties.EncryptionLength},
				},
			};
		}

		/// <summary>
		/// Creates the comm devices.
		/// </summary>
		/// <returns></returns>
		internal IList<CommDeviceModel> CreateCommDevices()
		{
			if (_deviceConfig.CommDevices?.Any() == true)
			{
				// A null CommHwEnabled counts as disabled. Devices at any location other than the
				// printer or debug port are dropped, so the result can be empty even when the
				// source is not.
				return _deviceConfig
					.CommDevices
					.Where(cd => cd.Properties.CommHwEnabled ?? false)
					.Where(cd =>
						cd.Properties.Location == (short)CommDeviceLocation.PrinterPort ||
						cd.Properties.Location == (short)CommDeviceLocation.DebugPort)
					.Select(CreateCommDevice)
					.ToList();
			}

			return new List<CommDeviceModel>();
		}

		private CommDeviceModel CreateCommDevice(CommDevice device)
		{
			return new CommDeviceModel
			{
				Address = device.Properties.Location - 1,
				Name = device.Properties.Description,
				Properties = new Properties(),
			};
		}
	}
}
