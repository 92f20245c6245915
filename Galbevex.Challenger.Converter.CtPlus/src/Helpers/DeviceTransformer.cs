/*
 * Builds a device network from a stored device configuration. Initialise first splits the
 * configured DGPs and RASes into root and sub sets, each keyed by device unit, and keeps them in a
 * private workspace. Access-point, I/O and peripheral transformers, all given the same
 * configuration, then produce doors, lifts, floors, inputs, outputs, areas, zones and comm
 * entries. Each root DGP becomes a controller model, and its sub-DGPs and sub-RASes are attached
 * by looking up its device map entries in the sub dictionaries. Doors and lifts are keyed by
 * address, so two with the same address make ToDictionary throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.CtPlus;
using Galbevex.Challenger.Models.CtPlus.Extensions;
using Galbevex.Challenger.Models.CtPlus.Helpers;

namespace Galbevex.Challenger.Converter.CtPlus.Helpers
{
	/// <summary>
	/// Transforms the device configurations from CT series devices into native device models.
	/// </summary>
	internal static class DeviceTransformer
	{
		/// <summary>
		/// Transform.
		/// </summary>
		/// <param name="deviceConfiguration">The device configuration.</param>
		/// <returns>A DeviceNetwork.</returns>
		public static DeviceNetwork Transform(DeviceConfiguration deviceConfiguration)
		{
			var workspace = new DeviceTransformationWorkspace(deviceConfiguration);
			// Initialise has to run before the network is built, because CreateDgps and
			// LinkSubDevices read the workspace dictionaries it fills; without it they are null
			// and the lookups throw.
			Initialise(workspace);

			var apTransformer = new AccessPointTransformer(deviceConfiguration);
			workspace.ApTransformer = apTransformer;

			var ioTransformer = new IoTransformer(deviceConfiguration);

			var peripheralTransformer = new PeripheralTransformer(deviceConfiguration);

			// With all other pieces and component in place we can bring them all together and construct the device network.
			return new DeviceNetwork
			{
				Panel = CreatePanel(workspace),
				Dgps = CreateDgps(workspace),
				Doors = apTransformer.CreateDoors().ToDictionary(d => d.Address),
				Lifts = apTransformer.CreateLifts().ToDictionary(l => l.Address),
				Floors = apTransformer.CreateFloors(),
				Inputs = ioTransformer.CreateInputs(),
				Outputs = ioTransformer.CreateOutputs(),
				Rases = apTransformer.CreateRases(),
				Areas = apTransformer.CreateAreas(),
				AutomationZones = peripheralTransformer.CreateAutomationZones(),
				CommPaths = peripheralTransformer.CreateCommPaths(),
				CommDevices = peripheralTransformer.CreateCommDevices(),
				NacRegions = CreateNacRegions(workspace),
			};
		}

		private static void Initialise(DeviceTransformationWorkspace workspace)
		{
			// Each of the four dictionaries is keyed by BaseDevice.DeviceUnit, so two devices in
			// the same set with one unit make ToDictionary throw an ArgumentException. The root
			// and sub split comes from the GetRoot and GetSub extension methods.
			workspace.SubDgps = workspace
				.DeviceConfig
				.Dgps
				.GetSubDgps()
				.ToDictionary(d => d.BaseDevice.DeviceUnit);

			workspace.Dgps = workspace
				.DeviceConfig
				.Dgps
				.GetRootDgps()
				.ToDictionary(d => d.BaseDevice.DeviceUnit);

			workspace.SubRases = workspace
				.DeviceConfig
				.Rases
				.GetSubRases()
				.ToDictionary(d => d.BaseDevice.DeviceUnit);

			workspace.Rases = workspace
				.DeviceConfig
				.Rases
				.GetRootRases()
				.ToDictionary(d => d.BaseDevice.DeviceUnit);
		}

		private static BusControllerModel CreateBusController(DeviceTransformationWorkspace workspace)
		{
			return new BusControllerModel();
		}

		/// <summary>
		/// The local function copies the panel's identity and comm settings into a named property
		/// bag, with the address taken from ChallengerId and the unit from the serial map.
		/// </summary>
		private static PanelModel CreatePanel(DeviceTransformationWorkspace workspace)
		{
			/// <summary>
			/// Creates the panel model.
			/// </summary>
			/// <param name="panel">The panel.</param>
			/// <returns></returns>
			PanelModel CreatePanel(Panel panel)
			{
				return new PanelModel
				{
					Address = panel.Properties.ChallengerId,
					Name = panel.BaseDevice.DeviceDescription,
					Properties = new Properties
					{
						{"ListenPort", panel.Properties.ListenPortNum},
						{"CommAddress", panel.Properties.PanelCommAddress},
						{"ComputerAddress", panel.Properties.ComputerAddress},
						{"TimeZone", panel.Properties.PanelTimeZone},
						{"Password", panel.Properties.SecurityPwd},
						{"EncryptionType", panel.Properties.EncryptionType},
						{"EncryptionKey", panel.Properties.EncryptionKey},
						{"ChallengerUnit", panel.SerialMap.ChUnit},
						{"PacketTimeout", panel.Properties.TimeoutOnAck },
					},
				};
			}

			return CreatePanel(workspace.DeviceConfig.Panel);
		}

		private static IList<DgpModel> CreateDgps(DeviceTransformationWorkspace workspace)
		{
			// Only root DGPs are converted here; sub-DGPs are reached through their parent's
			// device map.
			ICollection<Dgp> dgps = workspace.Dgps.Values;

			if (dgps is null)
				return default;

			return dgps
				.Select(d =>
				{
					// Linking runs right after each model is built, so every returned controller
					// has non-null SubDgps and SubRas lists.
					DgpModel dgp = CreateDgp(d);
					LinkSubDevices(dgp, d, workspace);
					return dgp;
				})
				.ToList();
		}

		private static DgpModel CreateDgp(Dgp dgp)
		{
			// DgpType must have a value, since reading Nullable.Value on an empty value throws
			// InvalidOperationException.
			var dgpModel = new DgpModel
			{
				Address = dgp.Properties.DgpNumber,
				Name = dgp.BaseDevice.DeviceDescription,
				Type = (DgpType)dgp.Properties.DgpType.Value,
				Polled = dgp.Properties.DgpPolled,
				DeviceId = dgp.BaseDevice.DeviceUnit,
				SubDevice = DeviceHelpers.IsSubDgp(dgp.BaseDevice.DeviceType),
				DgpUnit = dgp.Properties.DgpUnit,
			};

			// ControllerMode is added only when NacMode is present, so consumers must allow the
			// key to be absent.
			if (dgp.Properties.NacMode.HasValue)
				dgpModel.Properties.Add("ControllerMode", dgp.Properties.NacMode.Value);

			if (dgp.Properties.PollRas.HasValue)
			{
				// PollRas is a bitmask: bit i-1 set means RAS number i is polled. For example, a
				// value of 5 (binary 101) yields {1, 3}. Only the low 16 bits are read, so higher
				// bits are ignored.
				int enablesRasValue = dgp.Properties.PollRas.Value;
				dgpModel.PolledRas = new HashSet<int>();

				for (int i = 1; i <= 16; i++)
				{
					int mask = 1 << (i - 1);

					if ((enablesRasValue & mask) != 0)
						dgpModel.PolledRas.Add(i);
				}
			}
			else
			{
				// An absent mask gives an empty set rather than null, so callers can test
				// membership without a null check.
				dgpModel.PolledRas = new HashSet<int>();
			}

			return dgpModel;
		}

		private static IList<NacRegionModel> CreateNacRegions(DeviceTransformationWorkspace workspace)
		{
			var nacRegions = workspace.DeviceConfig.NacRegions;

			// A null region list returns null rather than an empty list, unlike the input and
			// output collections.
			if (nacRegions is null)
				return default;

			return nacRegions
				.Select(CreateNacRegion)
				.ToList();
		}

		private static NacRegionModel CreateNacRegion(NacRegion region)
		{
			// PanelRegionNumber must have a value, or reading Value throws.
			return new NacRegionModel
			{
				Address = region.Properties.PanelRegionNumber.Value,
				Name = region.Properties.NacRegionDescription,
				DgpUnit = region.Properties.DgpUnit,
			};
		}

		private static RasModel CreateRas(Ras ras)
		{
			return new RasModel
			{
				Address = ras.Properties.RasNumber,
				Name = ras.BaseDevice.DeviceDescription,
				Polled = ras.Properties.RasPolled,
				DeviceId = ras.BaseDevice.DeviceUnit,
				SubDevice = DeviceHelpers.IsSubRas(ras.BaseDevice.DeviceType),
			};
		}

		/// <summary>
		/// Each device map entry is looked up first among sub-DGPs and then among sub-RASes. The
		/// continue means a unit found as a sub-DGP is never also added as a RAS. Entries matching
		/// neither are skipped, and an entry listed twice is added twice. Sub-DGP models come from
		/// CreateDgp alone, so linking goes only one level deep.
		/// </summary>
		private static void LinkSubDevices(DgpModel dgpModel, Dgp dgp, DeviceTransformationWorkspace workspace)
		{
			IEnumerable<DgpDeviceMap> deviceMaps = dgp.DeviceMapping;
			foreach (DgpDeviceMap map in deviceMaps ?? Enumerable.Empty<DgpDeviceMap>())
			{
				if (workspace.SubDgps.TryGetValue(map.DeviceMapUnit, out Dgp? subDgp))
				{
					dgpModel.SubDgps ??= new List<DgpModel>();
					dgpModel.SubDgps.Add(CreateDgp(subDgp));
					continue;
				}

				if (workspace.SubRases.TryGetValue(map.DeviceMapUnit, out Ras? subRas))
				{
					dgpModel.SubRas ??= new List<RasModel>();
					dgpModel.SubRas.Add(CreateRas(subRas));
				}
			}

			// Both lists are set even when the map is null or nothing matched, so an empty list
			// means no sub-devices.
			dgpModel.SubDgps ??= new List<DgpModel>();
			dgpModel.SubRas ??= new List<RasModel>();
		}

		/// <summary>
		/// Holds the configuration and the four unit-keyed device dictionaries shared by the
		/// private methods for one Transform call; the dictionaries are null until Initialise runs.
		/// </summary>
		private class DeviceTransformationWorkspace
		{
			public DeviceTransformationWorkspace(DeviceConfiguration deviceConfiguration)
			{
				DeviceConfig = deviceConfiguration;
			}

			/// <summary>
			/// Gets the device configuration.
			/// </summary>
			/// <value>
			/// The device configuration.
			/// </value>
			public DeviceConfiguration DeviceConfig { get; }

			/// <summary>
			/// Gets or sets the root dgps.
			/// </summary>
			/// <value>
			/// The root dgps.
			/// </value>
			public IDictionary<long, Dgp> Dgps { get; set; }

			/// <summary>
			/// Gets or sets the sub dgps.
			/// </summary>
			/// <value>
			/// The sub dgps.
			/// </value>
			public IDictionary<long, Dgp> SubDgps { get; set; }

			/// <summary>
			/// Gets or sets the root rases.
			/// </summary>
			/// <value>
			/// The root rases.
			/// </value>
			public IDictionary<long, Ras> Rases { get; set; }

			/// <summary>
			/// Gets or sets the sub rases.
			/// </summary>
			/// <value>
			/// The sub rases.
			/// </value>
			public IDictionary<long, Ras> SubRases { get; set; }

			public AccessPointTransformer ApTransformer { get; set; }
		}
	}
}
