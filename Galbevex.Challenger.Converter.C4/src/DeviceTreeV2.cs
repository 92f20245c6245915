/*
 * Builds a flat list of DeviceData records for one access-control panel, with parent links between
 * them, from a DeviceNetwork model. GenerateTree creates the bus controller and panel first and
 * then reader units. It then lets standard doors and then lifts claim reader addresses, and turns
 * each unclaimed reader address that passes validation into a simple door. DGP devices, floors,
 * APB zones, automation zones, comm paths, comm devices, outputs, inputs, film cameras and areas
 * follow, and outputs and inputs go under the DGP that owns their address, or else under the
 * panel. Inputs bound to areas or area groups get reference records parented to each area, and the
 * result carries entry-point, floor and area lookups keyed by HardwareAddress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Galbevex.Challenger.Converter.C4.Common;
using Galbevex.Challenger.Converter.C4.Extensions;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;
using Galbevex.Challenger.Models.Helpers;
using Version = System.Version;

namespace Galbevex.Challenger.Converter.C4
{
	public static class DeviceTreeV2
	{
		/// <summary>
		/// Each device is linked into its parent and also appended to devices, so the returned list
		/// holds the whole tree flat. The steps run in a fixed order because later steps read state
		/// left by earlier ones, chiefly readerDictionary and the floors list.
		/// </summary>
		public static DeviceTreeContainer GenerateTree(DeviceNetwork deviceNetwork)
		{
			var devices = new List<DeviceData>();

			// Build Bus Controller
			var busController = CreateBusController(deviceNetwork);
			devices.Add(busController);

			// Build Panel
			var panel = CreatePanel(deviceNetwork);
			
			// The panel is the bus controller's only child; every other device built here hangs
			// somewhere below the panel.
			busController.LinkChild(panel);
			devices.Add(panel);
			
			var dgpDevices = CreateDgpDevices(deviceNetwork);

			// Keyed by RAS address, so ToDictionary throws ArgumentException if two RAS models
			// share an address; every RAS unit hangs directly under the panel.
			var readers = deviceNetwork
				.Rases
				.Select(r => new
				{
					r.Address,
					Device = r.CreateRas()
				})
				.ToDictionary(r => r.Address, r => r.Device);
			panel.LinkChildren(readers.Values);
			devices.AddRange(readers.Values);

			// Holds reader addresses not yet claimed by a door or lift; the door and lift loops
			// remove what they claim, and what is left becomes simple doors further down. An
			// unnamed RAS at address 4 is recorded as "Reader 4".
			var readerDictionary = deviceNetwork.Rases
				.Select(r => new ReaderRecord(
					!string.IsNullOrWhiteSpace(r.Name) ? r.Name : $"Reader {r.Address}", r.Address
				))
				.ToDictionary(r => r.Address);

			// Each DDM-type DGP adds two reader entries, for side 1 and side 2, at addresses
			// computed by Address.EntryPointAbsoluteAddress, each named after its computed
			// address.
			foreach (var ddmReader in deviceNetwork.Dgps
				.Where(d => d.Type == DgpType.DDM)
				.Select(d =>
				{
					var readerAddress1 = Address.EntryPointAbsoluteAddress((ushort) d.Address, 1);
					var readerAddress2 = Address.EntryPointAbsoluteAddress((ushort) d.Address, 2);
					return new List<ReaderRecord>
					{
						new($"Reader {readerAddress1}", readerAddress1),
						new($"Reader {readerAddress2}", readerAddress2)
					};
				})
				.SelectMany(r => r))
			{
				// TryAdd keeps the existing entry when a DDM address equals a RAS address, so the
				// RAS name wins and no duplicate-key exception is raised.
				readerDictionary.TryAdd(ddmReader.Address, ddmReader);
			}

			// A standard door is built only while its address is still an unclaimed reader. Doors
			// run before lifts, so a door and a lift at one address leave the lift without its
			// reader. The lazy Where also lets each door see removals made by the doors before it.
			foreach (var doorModel in deviceNetwork.Doors.Values.Where(d => readerDictionary.ContainsKey(d.Address)))
			{
				// Unnamed doors get a three-digit padded name, so address 7 becomes "Standard Door
				// 007".
				var name = !string.IsNullOrWhiteSpace(doorModel.Name) ? doorModel.Name : $"Standard Door {doorModel.Address:D3}";

				var door = DeviceFactory.CreateDeviceEntity(name, DeviceCategory.DoorStandard,
					DeviceTypeId.DoorStandard.ToString(), doorModel.Address);
				panel.LinkChild(door);
				devices.Add(door);

				// Removing the address here stops the same reader from becoming a simple door
				// later.
				if (readerDictionary.ContainsKey(doorModel.Address))
				{
					readerDictionary.Remove(doorModel.Address);

					const int doorSide = 1;
					var deviceName = $"{name} - Reader {doorSide}";
					// The reader's HardwareAddress is the door side (1), not the reader's own
					// address, so readers of different doors carry the same value.
					var reader = DeviceFactory.CreateDeviceEntity(deviceName, DeviceCategory.ReaderStandardDoor,
						DeviceTypeId.ReaderStandardDoor.ToString(), doorSide);
					door.LinkChild(reader);
					devices.Add(reader);
				}
			}

			var floors = new List<DeviceData>();

			// Only lift models whose Type is DoorType.Lift and whose own address is still an
			// unclaimed reader produce a lift device.
			foreach (var stdLift in deviceNetwork.Lifts.Values.Where(d => d.Type == DoorType.Lift).Where(d => readerDictionary.ContainsKey(d.Address)))
			{
				// Unnamed lifts use the same naming as standard doors, so lift address 12 is named
				// "Standard Door 012".
				var name = !string.IsNullOrWhiteSpace(stdLift.Name) ? stdLift.Name : $"Standard Door {stdLift.Address:D3}";

				var door = DeviceFactory.CreateDeviceEntity(name, DeviceCategory.LiftStandard,
					DeviceTypeId.LiftStandard.ToString(), stdLift.Address);
				panel.LinkChild(door);
				devices.Add(door);

				if (readerDictionary.ContainsKey(stdLift.Address))
				{
					readerDictionary.Remove(stdLift.Address);

					const int doorSide = 1;
					var deviceName = $"{name} - Reader {doorSide}";
					var reader = DeviceFactory.CreateDeviceEntity(deviceName, DeviceCategory.ReaderStandardLift,
						DeviceTypeId.ReaderStandardLift.ToString(), doorSide);
					door.LinkChild(reader);
					devices.Add(reader);
				}

				// A remote reader becomes side 2 of the same lift only when it is set and still
				// unclaimed; a remote address already taken by a door or an earlier lift adds no
				// reader.
				if (stdLift.RemoteRas != null && readerDictionary.ContainsKey(stdLift.RemoteRas.Value))
				{
					readerDictionary.Remove(stdLift.RemoteRas.Value);

					const int doorSide = 2;
					var deviceName = $"{name} - Reader {doorSide}";
					var reader = DeviceFactory.CreateDeviceEntity(deviceName, DeviceCategory.ReaderStandardLift,
						DeviceTypeId.ReaderStandardLift.ToString(), doorSide);
					door.LinkChild(reader);
					devices.Add(reader);
				}

				// Every relay mapping adds a floor device under the lift and records it in floors,
				// so the panel-level floor list below includes it. Two mappings to the same floor
				// give two children here but one panel floor later.
				foreach (var floorMapping in stdLift.RelayMappings)
				{
					var floor = floorMapping.Floor;

					var floorName = $"Floor {floor}";
					var standardLiftDoor = DeviceFactory.CreateDeviceEntity(floorName, DeviceCategory.StandardLiftDoor,
						DeviceTypeId.StandardLiftDoor.ToString(), floor);
					door.LinkChild(standardLiftDoor);
					devices.Add(standardLiftDoor);
					floors.Add(standardLiftDoor);
				}
			}

			// Readers still unclaimed become simple doors, but only at addresses that
			// Address.IsEntryPointSimpleAddressValid accepts; the others produce nothing.
			foreach (var readerRecord in readerDictionary.Values
				.Where(r => Address.IsEntryPointSimpleAddressValid(r.Address)))
			{
				var simpleDoorAddress = readerRecord.Address;

				var simpleDoorName = !string.IsNullOrWhiteSpace(readerRecord.Name) ? readerRecord.Name : $"Door {simpleDoorAddress:D3}";

				var simpleDoor = DeviceFactory.CreateDeviceEntity(simpleDoorName, DeviceCategory.DoorSimple,
					DeviceTypeId.DoorSimple.ToString(), simpleDoorAddress);
				panel.LinkChild(simpleDoor);
				devices.Add(simpleDoor);

				// The simple reader takes the reader's own address as HardwareAddress, unlike the
				// door-side numbering used for standard doors and lifts.
				var simpleReader = DeviceFactory.CreateDeviceEntity(readerRecord.Name, DeviceCategory.ReaderSimple,
					DeviceTypeId.ReaderSimple.ToString(), readerRecord.Address);
				simpleDoor.LinkChild(simpleReader);
				devices.Add(simpleReader);
			}

			// Each DGP device goes under the panel, and the Devices list of its context, as
			// DgpContextFactory filled it, joins the flat list.
			foreach (var (_, dgp) in dgpDevices)
			{
				panel.LinkChild(dgp.DgpDevice);
				devices.AddRange(dgp.Devices);
			}

			// Floors
			var floorHashSet = new HashSet<int>();

			// Panel-level floors are the union of floors reported by DGP contexts that implement
			// ILiftAccessible and the floor numbers of the lift children above; the HashSet
			// removes duplicates.
			foreach (var dgpLift in dgpDevices.Values.OfType<ILiftAccessible>())
			{
				floorHashSet.UnionWith(dgpLift.Floors);
			}

			// The (int) cast unboxes, so HardwareAddress must be stored as a boxed int; floor
			// devices without the key are skipped.
			var registeredFloors = floors
				.Where(f => f.Properties.ContainsKey("HardwareAddress"))
				.Select(f => (int)f.Properties["HardwareAddress"]);
			floorHashSet.UnionWith(registeredFloors);

			// Floors are sorted and named with two digits, so lift floors {3, 1} and DGP floors
			// {1, 12} give Floor 01, Floor 03 and Floor 12.
			var floorDevices = floorHashSet
				.OrderBy(f => f)
				.Select(floor => DeviceFactory.CreateDeviceEntity($"Floor {floor:D2}", DeviceCategory.Floor,
					DeviceTypeId.Floor.ToString(), floor))
				.ToList();
			panel.LinkChildren(floorDevices);
			devices.AddRange(floorDevices);

			// Build APB Zones
			foreach (var region in deviceNetwork.NacRegions
				.Select(r => r.Address)
				.Distinct())
			{
				// Distinct makes regions that share an address share one zone, and region 4 is
				// named "APB Zone 004".
				var apbZone = DeviceFactory.CreateDeviceEntity($"APB Zone {region:D3}", DeviceCategory.Region,
					DeviceTypeId.Region.ToString(), region);
				panel.LinkChild(apbZone);
				devices.Add(apbZone);
			}

			// Build Automation Zones
			var automationZones = CreateAutomationZones(deviceNetwork);
			panel.LinkChildren(automationZones.Values);
			devices.AddRange(automationZones.Values);

			// Comm paths
			var commPaths = CreateCommsPaths(deviceNetwork);
			panel.LinkChildren(commPaths.Values);
			devices.AddRange(commPaths.Values);

			// Comm devices
			var commDevices = CreateCommDevices(deviceNetwork);
			panel.LinkChildren(commDevices.Values);
			devices.AddRange(commDevices.Values);

			// Maps each DGP address to its DGP device so that outputs and inputs can find their
			// parent.
			var dgpDictionary = dgpDevices
				.ToDictionary(x => x.Key, x => x.Value.DgpDevice);
			foreach (var relayDevice in CreateOutputs(deviceNetwork) ?? new List<DeviceData>())
			{
				// HardwareAddress is unboxed as int and then narrowed to ushort for the parent
				// calculation. When no DGP exists at the computed address, the output goes under
				// the panel.
				var parentAddress = Address.GetParentDgpAddressForRelay((ushort) (int) relayDevice.Properties["HardwareAddress"]);
				if (dgpDictionary.TryGetValue(parentAddress, out var dgpParent))
				{
					dgpParent.LinkChild(relayDevice);
				}
				else
				{
					panel.LinkChild(relayDevice);
				}

				devices.Add(relayDevice);
			}

			var inputs = CreateInputs(deviceNetwork) ?? new List<DeviceData>();
			foreach (var inputDevice in inputs)
			{
				// Inputs follow the same placement rule as outputs, but use the input-specific
				// parent address calculation.
				var parentAddress = Address.GetParentDgpAddressForInput((ushort) (int) inputDevice.Properties["HardwareAddress"]);
				if (dgpDictionary.TryGetValue(parentAddress, out var dgpParent))
				{
					dgpParent.LinkChild(inputDevice);
				}
				else
				{
					panel.LinkChild(inputDevice);
				}

				devices.Add(inputDevice);
			}

			// Cameras are derived from input types rather than from a camera list, and they sit
			// directly under the panel.
			var filmCameras = CreateFilmCameras(deviceNetwork) ?? new List<DeviceData>();
			panel.LinkChildren(filmCameras);
			devices.AddRange(filmCameras);

			var cameraAreas = GetAreas(deviceNetwork) ?? new List<DeviceData>();
			panel.LinkChildren(cameraAreas);
			devices.AddRange(cameraAreas);

			// Keyed by area HardwareAddress, so two areas with one address make ToDictionary
			// throw.
			var areaDictionary = ToDeviceDictionary(cameraAreas);

			// Maps each area-group address to the area numbers it holds; each inner sequence is
			// lazy and is enumerated when the group is used.
			var areaGroupDictionary = (deviceNetwork.AreaGroups ?? new List<AreaGroupModel>())
				.Select(a => new { AreaGroup = a.Address, a.Areas })
				.ToDictionary(a => a.AreaGroup, a => a.Areas.Select(x => x.AreaNumber));

			// Map local input zones and area groups
			foreach (var input in inputs.Join(deviceNetwork.Inputs ?? new List<InputModel>(),
				i => i.Properties["HardwareAddress"],
				i => i.Address,
				(d, i) => new
				{
					Device = d,
					i.Address,
					i.AreaNumber,
					i.AreaType
				}))
			{
				// Each item pairs an input device with its source model by joining HardwareAddress
				// against Address boxed as object. The object keys compare with Equals, so they
				// match only when both hold the same boxed type and value, which CreateInput keeps
				// by copying Address unchanged. Inputs without an area type take part in no area.
				if (input.AreaType == null)
					continue;
				switch ((InputModeType) input.AreaType)
				{
					case InputModeType.SetUnset:
						// SetUnset treats AreaNumber as a single area; a number with no built area
						// adds no link.
						var areaNumber = input.AreaNumber;
						if (areaDictionary.TryGetValue(areaNumber, out var area))
						{
							// A link is a DeviceRef record parented to the area through ParentId
							// and pointing at the input by Id. It is added to the flat list
							// without LinkChild.
							var link = CreateLink(area, input.Device);
							devices.Add(link);
						}

						break;
					case InputModeType.AreaGroup:
						// AreaGroup treats AreaNumber as a group address and links the input to
						// every member area that exists, so a group of areas 1, 2 and 9, where
						// only 1 and 2 were built, yields two links.
						var areaGroupNumber = input.AreaNumber;
						if (areaGroupDictionary.TryGetValue(areaGroupNumber, out var groupOfAreas))
							foreach (var groupAreaNumber in groupOfAreas)
								if (areaDictionary.TryGetValue(groupAreaNumber, out var groupArea))
								{
									var link = CreateLink(groupArea, input.Device);

									devices.Add(link);
								}


						break;
				}
			}

			// EntryPoints covers every door and lift built above, found by type id; two entry
			// points with the same HardwareAddress would make ToDeviceDictionary throw.
			return new DeviceTreeContainer
			{
				Devices = devices,
				EntryPoints = ToDeviceDictionary(GetDoors(devices)),
				Floors = ToDeviceDictionary(floorDevices),
				Areas = areaDictionary
			};
		}

		/// <summary>
		/// Throws KeyNotFoundException for a device without HardwareAddress, and ArgumentException
		/// when two devices share one.
		/// </summary>
		public static IDictionary<int, DeviceData> ToDeviceDictionary(this IEnumerable<DeviceData> deviceModels) =>
				deviceModels.ToDictionary(d => (int) d.Properties["HardwareAddress"]);

		public static IEnumerable<DeviceData> GetDoors(this IEnumerable<DeviceData> devices) =>
			devices.Where(d => d.IsDoorAccessPoint());

		public static IEnumerable<DeviceData> GetFloors(this IEnumerable<DeviceData> devices) =>
			devices.Where(d => d.IsFloorAccessPoint());

		/// <summary>
		/// Overloads the private GetAreas(DeviceNetwork), which builds area devices; GenerateTree
		/// passes a DeviceNetwork, so its call reaches the builder and not this filter.
		/// </summary>
		public static IEnumerable<DeviceData> GetAreas(this IEnumerable<DeviceData> devices) =>
			devices.Where(d => d.IsAreaAccessPoint());

		/// <summary>
		/// Parses back the type id that the builders store as a string; devices without
		/// DeviceTypeId, such as link records, count as no door, and a value that is not a GUID
		/// string makes Guid.Parse throw.
		/// </summary>
		public static bool IsDoorAccessPoint(this DeviceData deviceData)
		{
			if (!deviceData.Properties.TryGetValue("DeviceTypeId", out var deviceTypeIdValue))
				return false;

			var deviceTypeId = Guid.Parse((string) deviceTypeIdValue);

			return deviceTypeId == DeviceTypeId.DoorSimple
			       || deviceTypeId == DeviceTypeId.DoorSmartV8
			       || deviceTypeId == DeviceTypeId.DoorSmartV10
			       || deviceTypeId == DeviceTypeId.DoorStandard
			       || deviceTypeId == DeviceTypeId.LiftSmartV8
			       || deviceTypeId == DeviceTypeId.LiftSmartV10
			       || deviceTypeId == DeviceTypeId.LiftStandard;
		}

		/// <summary>
		/// Parses the type id like IsDoorAccessPoint, and is true only for the LiftDoor and Floor
		/// type ids.
		/// </summary>
		public static bool IsFloorAccessPoint(this DeviceData deviceData)
		{
			if (!deviceData.Properties.TryGetValue("DeviceTypeId", out var deviceTypeIdValue))
				return false;

			var deviceTypeId = Guid.Parse((string) deviceTypeIdValue);

			return deviceTypeId == DeviceTypeId.LiftDoor || deviceTypeId == DeviceTypeId.Floor;
		}

		public static bool IsAreaAccessPoint(this DeviceData deviceData)
		{
			if (!deviceData.Properties.TryGetValue("DeviceTypeId", out var deviceTypeIdValue))
				return false;

			var deviceTypeId = Guid.Parse((string) deviceTypeIdValue);

			return deviceTypeId == DeviceTypeId.Area;
		}

		/// <summary>
		/// Copies connection settings from the panel model's Properties; CommAddress, ListenPort,
		/// Password and ComputerAddress must be present, since the indexer throws
		/// KeyNotFoundException otherwise.
		/// </summary>
		private static DeviceData CreateBusController(DeviceNetwork deviceNetwork)
		{
			string GetEncryptionType()
			{
				if (!deviceNetwork.Panel.Properties.TryGetValue("EncryptionType", out var encTypeValue))
					return "EncryptionType.None";

				// Unboxing to byte needs the stored value to be a boxed byte; 3 maps to AES256,
				// while 0 and every other code map to None.
				var encType = (byte) encTypeValue;

				return encType switch
				{
					0 => "EncryptionType.None",
					3 => "EncryptionType.AES256",

					_ => "EncryptionType.None"
				};
			}

			string GetTimezone()
			{
				// A blank IANA zone falls back to the fixed AUS Eastern name; otherwise the
				// converted result R is returned as "TimeZoneName.R".
				if (string.IsNullOrWhiteSpace(deviceNetwork.IanaTimezone))
					return "TimeZoneName.AUSEasternStandardTime";

				var result = TimezoneHelper.ConvertIanaTzToGamanetTz(deviceNetwork.IanaTimezone);

				return $"{nameof(TimeZoneName)}.{result}";
			}

			var busController = new DeviceData
			{
				Id = Guid.NewGuid().ToString(),
				ParentId = string.Empty,
				CategoryId = "BusController",
				Properties = new Dictionary<string, object>
				{
					["DeviceTypeId"] = DeviceTypeId.BusController.ToString(),
					["IPAddress"] = deviceNetwork.Panel.Properties["CommAddress"],
					["Port"] = deviceNetwork.Panel.Properties["ListenPort"],
					["Name"] =
						$"{deviceNetwork.Panel.Name} ({deviceNetwork.Panel.Properties["CommAddress"]})",
					["$Password"] = deviceNetwork.Panel.Properties["Password"],
					["AutomaticCredentialUploadTime"] = "01:00:00",
					["ComputerAddress"] = deviceNetwork.Panel.Properties["ComputerAddress"],
					["NetworkMonitoringEnabled"] = true,
					["NightUploadType"] = "NightUploadType.Incremental",
					["TimeZone"] = GetTimezone()
				}
			};

			var encryptionTypeValue = GetEncryptionType();
			// The key is copied only for AES256, so a panel without encryption never carries
			// $Aes256EncryptionKey.
			if (encryptionTypeValue == "EncryptionType.AES256")
			{
				busController.Properties["$Aes256EncryptionKey"] = deviceNetwork.Panel.Properties["EncryptionKey"];
			}

			busController.Properties["EncryptionType"] = encryptionTypeValue;
            
			return busController;
		}

		private static DeviceData CreatePanel(DeviceNetwork deviceNetwork)
		{
			// Every setting except the name is fixed, and the tree version is stored as the JSON
			// text of version 1.0.0.0.
			return new DeviceData
			{
				Id = Guid.NewGuid().ToString(),
				ParentId = string.Empty,
				CategoryId = "AlarmPanel",
				Properties = new Dictionary<string, object>
				{
					["DeviceTypeId"] = DeviceTypeId.Panel.ToString(),
					["UserUploadLocked"] = "AccessUpload.Enabled",
					["Name"] = deviceNetwork.Panel.Name,
					["DateTimeSetInterval"] = "01:00:00",
					["FullMemoryManagement"] = true,
					["JsonSerializedDeviceTreeVersion"] =
						JsonConvert.SerializeObject(new Version(1, 0, 0, 0))
				}
			};
		}

		private static IDictionary<int, DeviceData> CreateAutomationZones(DeviceNetwork deviceNetwork)
		{
			// Keyed by zone address, so duplicate zone addresses make ToDictionary throw.
			return deviceNetwork.AutomationZones
				.Select(a => new
				{
					a.Address,
					Device = CreateAutomationZone(a)
				})
				.ToDictionary(d => d.Address, d => d.Device);
		}

		private static DeviceData CreateAutomationZone(DeviceModel deviceModel)
		{
			return new DeviceData
			{
				Id = Guid.NewGuid().ToString(),
				ParentId = string.Empty,
				CategoryId = DeviceCategory.AutomationZone,
				Properties = new Dictionary<string, object>
				{
					["DeviceTypeId"] = DeviceTypeId.AutomationZone.ToString(),
					["HardwareAddress"] = deviceModel.Address,
					["Name"] = deviceModel.Name
				}
			};
		}

		private static IDictionary<int, DeviceData> CreateCommsPaths(DeviceNetwork deviceNetwork)
		{
			// Keeps only enabled paths at addresses 1 to 10 inclusive, so an enabled path at 11 is
			// dropped.
			return deviceNetwork.CommPaths
				.Where(p => p.Address is >= 1 and <= 10)
				.Where(p => p.Properties.Get<bool>("Enabled"))
				.Select(p => new
				{
					p.Address,
					Device = CreateCommPath(p)
				})
				.ToDictionary(d => d.Address, d => d.Device);
		}

		internal static DeviceData CreateCommPath(this DeviceModel deviceModel)
		{
			return new DeviceData
			{
				Id = Guid.NewGuid().ToString(),
				ParentId = string.Empty,
				CategoryId = DeviceCategory.CommPath,
				Properties = new Dictionary<string, object>
				{
					["DeviceTypeId"] = DeviceTypeId.CommPath.ToString(),
					["HardwareAddress"] = deviceModel.Address,
					["Name"] = deviceModel.Name
				}
			};
		}


		private static IDictionary<int, DeviceData> CreateCommDevices(DeviceNetwork deviceNetwork)
		{
			// Keeps devices whose Address is at most 2, which lets 0 and negative addresses
			// through; keyed by HardwareAddress, so duplicates throw.
			return deviceNetwork.CommDevices
				.Where(d => d.Address <= 2)
				.Select(CreateCommDevice)
				.ToDictionary(d => (int) d.Properties["HardwareAddress"]);
		}

		internal static DeviceData CreateCommDevice(this DeviceModel deviceModel)
		{
			return new DeviceData
			{
				Id = Guid.NewGuid().ToString(),
				ParentId = string.Empty,
				CategoryId = DeviceCategory.CommDevice,
				Properties = new Dictionary<string, object>
				{
					["DeviceTypeId"] = DeviceTypeId.CommDevice.ToString(),
					["HardwareAddress"] = deviceModel.Address,
					["Name"] = deviceModel.Name
				}
			};
		}

		private static DeviceData CreateRas(this DeviceModel rasModel)
		{
			// Unnamed units are padded to two digits, so address 3 becomes "RAS 03".
			return new DeviceData
			{
				Id = Guid.NewGuid().ToString(),
				ParentId = string.Empty,
				CategoryId = DeviceCategory.RasV8,
				Properties = new Dictionary<string, object>
				{
					["DeviceTypeId"] = DeviceTypeId.RasV8.ToString(),
					["HardwareAddress"] = rasModel.Address,
					["Name"] = !string.IsNullOrWhiteSpace(rasModel.Name) 
						? rasModel.Name 
						: $"RAS {rasModel.Address:D2}"
				}
			};
		}

		private static IDictionary<int, DgpContext> CreateDgpDevices(DeviceNetwork deviceNetwork)
		{
			// Keyed by DGP address, and GenerateTree uses these keys to place outputs and inputs.
			return DgpContextFactory.Create(deviceNetwork).ToDictionary(d => d.Address);
		}

		private static IList<DeviceData> CreateInputs(DeviceNetwork deviceNetwork)
		{
			// Returns null, not an empty list, when the network has no input list.
			return deviceNetwork.Inputs?
				.Select(CreateInput)
				.ToList();
		}

		private static DeviceData CreateInput(this DeviceModel deviceModel)
		{
			return new DeviceData
			{
				Id = Guid.NewGuid().ToString(),
				ParentId = string.Empty,
				CategoryId = DeviceCategory.Input,
				Properties = new Dictionary<string, object>
				{
					["DeviceTypeId"] = DeviceTypeId.Input.ToString(),
					["HardwareAddress"] = deviceModel.Address,
					["Name"] = deviceModel.Name
				}
			};
		}

		private static IList<DeviceData> CreateOutputs(DeviceNetwork deviceNetwork)
		{
			return deviceNetwork.Outputs?
				.Select(CreateOutput)
				.ToList();
		}

		private static DeviceData CreateOutput(this DeviceModel deviceModel)
		{
			return new DeviceData
			{
				Id = Guid.NewGuid().ToString(),
				ParentId = string.Empty,
				CategoryId = DeviceCategory.Output,
				Properties = new Dictionary<string, object>
				{
					["DeviceTypeId"] = DeviceTypeId.Output.ToString(),
					["HardwareAddress"] = deviceModel.Address,
					["Name"] = deviceModel.Name
				}
			};
		}

		private static IList<DeviceData> CreateFilmCameras(DeviceNetwork deviceNetwork)
		{
			// Cameras come from the Type of inputs at addresses that
			// Address.IsValidFilmCameraInput accepts. OfType<short> drops types that are null or
			// not boxed shorts, Distinct makes one camera per type, and OfType<DeviceData> drops
			// the nulls returned for unmapped types.
			return deviceNetwork.Inputs?
				.Where(i => Address.IsValidFilmCameraInput((ushort) i.Address))
				.Select(i => i.Type)
				.OfType<short>()
				.Distinct()
				.Select(CreateFilmCamera)
				.OfType<DeviceData>()
				.ToList();
		}

		private static DeviceData CreateFilmCamera(this short cameraType)
		{
			var device = new DeviceData
			{
				Id = Guid.NewGuid().ToString(),
				ParentId = string.Empty,
				CategoryId = DeviceCategory.FilmCamera,
				Properties = new Dictionary<string, object>
				{
					["DeviceTypeId"] = DeviceTypeId.FilmCamera.ToString()
				}
			};

			// Types 23 to 26 map to cameras 1 to 4 and types 36 to 39 to cameras 5 to 8; type 37,
			// for example, gives HardwareAddress 6 named "Camera 6".
			switch (cameraType)
			{
				case 23:
					device.Properties.Add("HardwareAddress", 1);
					device.Properties.Add("Name", "Camera 1");
					break;

				case 24:
					device.Properties.Add("HardwareAddress", 2);
					device.Properties.Add("Name", "Camera 2");
					break;

				case 25:
					device.Properties.Add("HardwareAddress", 3);
					device.Properties.Add("Name", "Camera 3");
					break;

				case 26:
					device.Properties.Add("HardwareAddress", 4);
					device.Properties.Add("Name", "Camera 4");
					break;

				case 36:
					device.Properties.Add("HardwareAddress", 5);
					device.Properties.Add("Name", "Camera 5");
					break;

				case 37:
					device.Properties.Add("HardwareAddress", 6);
					device.Properties.Add("Name", "Camera 6");
					break;

				case 38:
					device.Properties.Add("HardwareAddress", 7);
					device.Properties.Add("Name", "Camera 7");
					break;

				case 39:
					device.Properties.Add("HardwareAddress", 8);
					device.Properties.Add("Name", "Camera 8");
					break;

				default:
					return null;
			}

			return device;
		}

		private static IList<DeviceData> GetAreas(DeviceNetwork deviceNetwork)
		{
			// Returns null when the network has no area list.
			return deviceNetwork.Areas?
				.Select(CreateArea)
				.ToList();
		}

		private static DeviceData CreateArea(AreaModel deviceModel)
		{
			return new DeviceData
			{
				Id = Guid.NewGuid().ToString(),
				ParentId = string.Empty,
				CategoryId = DeviceCategory.Area,
				Properties = new Dictionary<string, object>
				{
					["DeviceTypeId"] = DeviceTypeId.Area.ToString(),
					["HardwareAddress"] = deviceModel.Address,
					["Name"] = deviceModel.Name
				}
			};
		}

		private static DeviceData CreateLink(DeviceData parentDevice, DeviceData childDevice)
		{
			// Unlike the other builders, this sets the parent directly from the area's Id instead
			// of relying on LinkChild.
			return new DeviceData
			{
				Id = Guid.NewGuid().ToString(),
				ParentId = parentDevice.Id,
				CategoryId = DeviceCategory.DeviceRef,
				Properties = new Dictionary<string, object>
				{
					["DeviceId"] = childDevice.Id
				}
			};
		}

        /// <summary>
        /// Name and address of a reader still waiting to be claimed by a standard door, a lift or a
        /// simple door.
        /// </summary>
        private record ReaderRecord(string Name, int Address);
	}
}
