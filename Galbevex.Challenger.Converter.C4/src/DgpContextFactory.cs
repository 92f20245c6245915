/*
 * Turns each panel in a device network into a DgpContext that holds a root device and a flat
 * Devices list of everything created. Controller types also get a map of entry points by address,
 * and lift-capable ones a set of floor numbers. The network-level Create drops Unknown panels,
 * builds an intermediate model per panel that adds the region addresses sharing its DgpUnit, and
 * dispatches on the panel type to a builder. Builders create devices through DeviceFactory, attach
 * them with LinkChild or LinkChildren, and append them to the same list object the context holds,
 * so the context sees every addition. Panel types without a dedicated builder become a single
 * standard panel device with no children.
 */
namespace Galbevex.Challenger.Converter.C4
{
    #region Directives

    using Extensions;
    using Galbevex.Challenger.Models;
    using Galbevex.Challenger.Models.Helpers;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using C4 = Galbevex.Challenger.Models.C4;

    #endregion Directives

    /// <summary>
    /// Static builders whose only shared input is the DeviceNetwork carried in each intermediate
    /// model, which is read here and never modified.
    /// </summary>
    internal static class DgpContextFactory
    {
        #region Methods

        /// <summary>
        /// Single-panel entry point that does no filtering, so an Unknown panel passed here still
        /// yields a context through CreateUnknownDgp.
        /// </summary>
        internal static DgpContext Create(DgpModel dgpModel, DeviceNetwork deviceNetwork)
        {
            var dgpIntermediateModel = GenerateIntermediateModel(dgpModel, deviceNetwork);

            return Create(dgpIntermediateModel);
        }

        internal static IEnumerable<DgpContext> Create(DeviceNetwork deviceNetwork)
        {
            // ToList converts every panel once, here, rather than each time the result is
            // enumerated; OfType also drops any null context.
            return deviceNetwork.Dgps
                .FilterUnsupported()
                .Select(d => Create(d, deviceNetwork))
                .OfType<DgpContext>()
                .ToList();
        }

        private static IEnumerable<DgpModel> FilterUnsupported(this IEnumerable<DgpModel> dgpModels)
        {
            return dgpModels.Where(IsSupported);
        }

        /// <summary>
        /// Unknown is the only type rejected; every other type passes, including ones with no
        /// dedicated builder, which fall to the standard panel.
        /// </summary>
        private static bool IsSupported(DgpModel dgpModel)
            => dgpModel.Type != DgpType.Unknown;

        private static DgpContext Create(DgpIntermediateModel dgpModel)
        {
            // V10Door is built by the V8 door builder. The default arm sends Standard, Standard2
            // and any other unlisted type to the plain standard panel.
            return dgpModel.Type switch
            {
                DgpType.V8Door or DgpType.V10Door => CreateV8DoorController(dgpModel),
                DgpType.V8Lift => CreateV8LiftController(dgpModel),
                DgpType.AccessDoor or DgpType.AccessLift or DgpType.Access => CreateAccessController(dgpModel),
                DgpType.DualWiegend => CreateDualWiegandDgp(dgpModel),
                DgpType.Unknown => CreateUnknownDgp(dgpModel),
                _ =>
                    CreateStandardDgp(dgpModel),
            };
        }

        private static DgpIntermediateModel GenerateIntermediateModel(DgpModel dgpModel, DeviceNetwork deviceNetwork)
        {
            // Regions are matched on DgpUnit, not on Address. For example, NAC regions at
            // addresses 5 and 9 with DgpUnit 3 give [5, 9] for a panel whose DgpUnit is 3; no
            // match gives an empty list.
            IList<int> GetNacRegions(DgpModel model, DeviceNetwork network) => network.NacRegions.Where(r => r.DgpUnit == model.DgpUnit).Select(r => r.Address).ToList();

            return new DgpIntermediateModel
            {
                Address = dgpModel.Address,
                Name = dgpModel.Name,
                Category = DgpDeviceRepository.GetCategory(dgpModel.Type),
                DeviceTypeId = DgpDeviceRepository.GetDeviceTypeId(dgpModel.Type),
                Type = dgpModel.Type,
                Model = dgpModel,
                DeviceNetwork = deviceNetwork,
                PolledRas = dgpModel.PolledRas,
                Regions = GetNacRegions(dgpModel, deviceNetwork),
            };
        }

        /// <summary>
        /// Builds a door controller with one door per slot. Each door gets an inbound reader, and a
        /// door that exists in the network may also get an outbound reader.
        /// </summary>
        private static DgpContext CreateV8DoorController(DgpIntermediateModel dgpModel)
        {
            var dgpDevice = DeviceFactory.CreateDeviceEntity(dgpModel.Name, C4.DeviceCategory.DoorController, C4.DeviceTypeId.DoorController.ToString(), dgpModel.Address);
            var devices = new List<C4.DeviceData> { dgpDevice };
            var context = new V8DoorControllerContext(dgpDevice)
            {
                Address = dgpModel.Address,
                Devices = devices,
                EntryPoints = new Dictionary<int, C4.DeviceData>(),
            };

            var address = (ushort)dgpModel.Address;

            // The slot range comes from entry point numbers 1 and 4, converted to absolute door
            // numbers; the loop covers every number between them inclusive.
            var doorNumberMin = Address.EntryPointAbsoluteAddress(address, 1);
            var doorNumberMax = Address.EntryPointAbsoluteAddress(address, 4);

            var deviceNetwork = dgpModel.DeviceNetwork;

            for (byte doorNumber = doorNumberMin; doorNumber <= doorNumberMax; doorNumber++)
            {
                // A door that is missing from the network, null, or blank-named still gets a
                // device, named by its number padded to three digits, e.g. 17 gives Door 017.
                var doorName = string.Empty;

                if (deviceNetwork.Doors.TryGetValue(doorNumber, out var doorModel) && doorModel is not null)
                {
                    doorName = doorModel.Name;
                }

                if (string.IsNullOrWhiteSpace(doorName))
                {
                    doorName = $"Door {doorNumber:D3}";
                }

                var doorDevice = DeviceFactory.CreateDeviceEntity(doorName, C4.DeviceCategory.DoorSmartV8, C4.DeviceTypeId.DoorSmartV8.ToString(), doorNumber);
                // Adding to EntryPoints throws on a repeated key, so the absolute door numbers
                // must be distinct within a controller.
                context.EntryPoints.Add(doorNumber, doorDevice);
                dgpDevice.LinkChild(doorDevice);
                devices.Add(doorDevice);

                // The reader address is relative to this controller, unlike the absolute door
                // number used for the door device.
                var readerAddress = Address.EntryPointRelativeAddress((byte)address, doorNumber);
                var readerName = $"{doorName} - In - Reader";
                var readerDevice = DeviceFactory.CreateDeviceEntity(readerName, C4.DeviceCategory.ReaderSmartV8, C4.DeviceTypeId.ReaderSmartV8.ToString(), readerAddress);
                doorDevice.LinkChild(readerDevice);
                devices.Add(readerDevice);

                // Only doors found in the network can get an outbound reader; placeholder slots
                // never do.
                if (doorModel is not null)
                {
                    // A polled address either 8 or 12 above the inbound reader triggers the
                    // outbound reader, but it is always placed at +8. With inbound reader 3, a
                    // polled 15 yields an outbound reader at 11.
                    if (dgpModel.PolledRas.Contains(readerAddress + 8) || dgpModel.PolledRas.Contains(readerAddress + 12))
                    {
                        var readerOutputName = $"{doorName} - Out - Reader";
                        var readerOutputDevice = DeviceFactory.CreateDeviceEntity(readerOutputName, C4.DeviceCategory.ReaderSmartV8, C4.DeviceTypeId.ReaderSmartV8.ToString(), readerAddress + 8);
                        doorDevice.LinkChild(readerOutputDevice);
                        devices.Add(readerOutputDevice);
                    }
                }
            }

            return context;
        }

        /// <summary>
        /// Uses the same slot and reader layout as the door builder, plus floor devices under each
        /// lift. Every floor number used by any lift is also gathered in Floors.
        /// </summary>
        private static DgpContext CreateV8LiftController(DgpIntermediateModel dgpModel)
        {
            var dgpDevice = DeviceFactory.CreateDeviceEntity(dgpModel.Name, C4.DeviceCategory.LiftController, C4.DeviceTypeId.LiftController.ToString(), dgpModel.Address);
            var devices = new List<C4.DeviceData> { dgpDevice };
            var context = new V8LiftControllerContext(dgpDevice)
            {
                Address = dgpModel.Address,
                Devices = devices,
                Floors = new HashSet<int>(),
                EntryPoints = new Dictionary<int, C4.DeviceData>(),
            };

            var address = (ushort)dgpModel.Address;

            var liftNumberMin = Address.EntryPointAbsoluteAddress(address, 1);
            var liftNumberMax = Address.EntryPointAbsoluteAddress(address, 4);

            var deviceNetwork = dgpModel.DeviceNetwork;

            for (byte liftNumber = liftNumberMin; liftNumber <= liftNumberMax; liftNumber++)
            {
                var liftName = string.Empty;

                if (deviceNetwork.Lifts.TryGetValue(liftNumber, out var liftModel) && liftModel is not null)
                {
                    liftName = liftModel.Name;
                }

                if (string.IsNullOrWhiteSpace(liftName))
                {
                    liftName = $"Lift {liftNumber:D3}";
                }

                var liftDevice = DeviceFactory.CreateDeviceEntity(liftName, C4.DeviceCategory.LiftSmartV8, C4.DeviceTypeId.LiftSmartV8.ToString(), liftNumber);
                context.EntryPoints.Add(liftNumber, liftDevice);
                dgpDevice.LinkChild(liftDevice);
                devices.Add(liftDevice);

                var readerAddress = Address.EntryPointRelativeAddress((byte)address, liftNumber);
                var readerName = $"{liftName} - In - Reader";
                var readerDevice = DeviceFactory.CreateDeviceEntity(readerName, C4.DeviceCategory.ReaderSmartV8, C4.DeviceTypeId.ReaderSmartV8.ToString(), readerAddress);
                liftDevice.LinkChild(readerDevice);
                devices.Add(readerDevice);

                if (liftModel is not null)
                {
                    if (dgpModel.PolledRas.Contains(readerAddress + 8) || dgpModel.PolledRas.Contains(readerAddress + 12))
                    {
                        var readerOutputName = $"{liftName} - Out - Reader";
                        var readerOutputDevice = DeviceFactory.CreateDeviceEntity(readerOutputName, C4.DeviceCategory.ReaderSmartV8, C4.DeviceTypeId.ReaderSmartV8.ToString(), readerAddress + 8);
                        liftDevice.LinkChild(readerOutputDevice);
                        devices.Add(readerOutputDevice);
                    }
                }

                // Floors come from the first source that yields any: the StartingFloor to
                // LastFloor range, then FloorLandings, then a default of 1 to 64.
                var floorDictionary = new Dictionary<int, C4.DeviceData>();

                if (liftModel is not null)
                {
                    var floorIndexMin = liftModel.StartingFloor;
                    var floorIndexMax = liftModel.LastFloor;

                    // Both bounds must be positive, and a null bound makes the lifted comparison
                    // false, so the code falls through to FloorLandings. Start 3 and last 5 give
                    // Floor 03, Floor 04 and Floor 05; a start above the last gives no floors, so
                    // the default applies.
                    if (floorIndexMin > 0 && floorIndexMax > 0)
                    {
                        for (int floorIndex = liftModel.StartingFloor.Value; floorIndex <= liftModel.LastFloor; floorIndex++)
                        {
                            var floorName = $"Floor {floorIndex:D2}";
                            var floorDevice = DeviceFactory.CreateDeviceEntity(floorName, C4.DeviceCategory.LiftDoor, C4.DeviceTypeId.LiftDoor.ToString(), floorIndex);
                            floorDictionary.Add(floorIndex, floorDevice);
                        }
                    }
                    else if (liftModel.FloorLandings?.Any() is true)
                    {
                        // Distinct is needed because Dictionary.Add throws on a repeated floor
                        // number.
                        foreach (int floorIndex in liftModel.FloorLandings.Distinct())
                        {
                            var floorName = $"Floor {floorIndex:D2}";
                            var floorDevice = DeviceFactory.CreateDeviceEntity(floorName, C4.DeviceCategory.LiftDoor, C4.DeviceTypeId.LiftDoor.ToString(), floorIndex);
                            floorDictionary.Add(floorIndex, floorDevice);
                        }
                    }
                }

                // This also applies to placeholder lifts, so every lift slot ends up with at least
                // one floor.
                if (!floorDictionary.Any())
                {
                    floorDictionary = Enumerable.Range(1, 64).Select(f =>
                        new { Address = f, Device = DeviceFactory.CreateDeviceEntity($"Floor {f:D2}", C4.DeviceCategory.LiftDoor, C4.DeviceTypeId.LiftDoor.ToString(), f) }).ToDictionary(t => t.Address, t => t.Device);
                }

                liftDevice.LinkChildren(floorDictionary.Values);
                devices.AddRange(floorDictionary.Values);
                // Floors is a set, so a floor served by several lifts appears once.
                context.Floors.UnionWith(floorDictionary.Keys);
            }

            return context;
        }

        /// <summary>
        /// Builds an access controller whose children depend on its ControllerMode property. A
        /// missing, null or unsupported mode returns the bare controller with no regions property,
        /// no entry points and no floors.
        /// </summary>
        private static DgpContext CreateAccessController(DgpIntermediateModel dgpModel)
        {
            var dgpDevice = DeviceFactory.CreateDeviceEntity(dgpModel.Name, dgpModel.Category, dgpModel.DeviceTypeId, dgpModel.Address);
            var devices = new List<C4.DeviceData> { dgpDevice };
            var entryPoints = new Dictionary<int, C4.DeviceData>();
            var floorSet = new HashSet<int>();
            var context = new AccessControllerContext(dgpDevice)
            {
                Address = dgpModel.Address,
                Devices = devices,
                EntryPoints = entryPoints,
                Floors = floorSet,
            };

            if (!dgpModel.Model.Properties.TryGetValue("ControllerMode", out var controllerModeObject))
            {
                return context;
            }

            if (controllerModeObject is null)
            {
                return context;
            }

            // The stored value must be a boxed short; the unboxing cast throws for any other boxed
            // type, such as int.
            var controllerMode = (ControllerMode)(short)controllerModeObject;

            if (!ControllerSupported(controllerMode))
            {
                return context;
            }

            // This maximum is the number of consecutive entry point addresses this controller
            // owns.
            var doorRelativeIndexMax = AccessControllerInfo.MaximalDoorCountAllowable(controllerMode);

            // Ownership is decided by key range: a controller at address n, where n is 1 to 32,
            // owns doorRelativeIndexMax keys starting at 17 + (n - 1) * 4. Address 3 with a
            // maximum of 2 owns 25 and 26; an address outside 1 to 32, or a maximum of 0, owns
            // nothing.
            bool IsDirectlyOwned(int entryPointAddress)
            {
                if (doorRelativeIndexMax == 0)
                {
                    return false;
                }

                int dgpIndex = dgpModel.Address;

                int absoluteEntryPointAddressMin = 0;

                if (dgpIndex >= 1 && dgpIndex <= 32)
                {
                    absoluteEntryPointAddressMin = 17 + (dgpIndex - 1) * 4;
                }
                else
                {
                    return false;
                }

                int absoluteEntryPointAddressMax = absoluteEntryPointAddressMin + doorRelativeIndexMax - 1;

                return entryPointAddress >= absoluteEntryPointAddressMin && entryPointAddress <= absoluteEntryPointAddressMax;
            }

            // The region addresses are stored as a JSON array string, e.g. [5,9], under
            // JsonSerializedRegions. Add throws if the properties already hold that key.
            string serializedRegions = JsonConvert.SerializeObject(dgpModel.Regions);

            dgpDevice.Properties.Add("JsonSerializedRegions", serializedRegions);

            // Lifts are selected by their key in the network's Lifts map, but their entry point
            // key is taken later from the lift device's HardwareAddress property.
            var liftModels = dgpModel.DeviceNetwork.Lifts
                .Where(l => IsDirectlyOwned(l.Key))
                .Select(l => l.Value);

            // ToList runs the projection for every owned lift before the loop body links any of
            // them.
            foreach (var (liftDevice, relayFloorMemberships, liftReaders) in liftModels.Select(l =>
            {
                var lift = DeviceFactory.CreateDeviceEntity(l.Name, C4.DeviceCategory.LiftSmartV10, C4.DeviceTypeId.LiftSmartV10.ToString(), l.Address);

                var relayFloorMemberships = new Dictionary<int, C4.DeviceData>();
                if (l.RelayMappings is not null)
                {
                    // Floors come only from relay mappings, deduplicated so that Dictionary.Add
                    // does not throw. A lift with no mappings gets no floors, because this builder
                    // has no 1 to 64 default.
                    foreach (int floorIndex in l.RelayMappings.Select(rm => rm.Floor).Distinct())
                    {
                        var floorName = $"Floor {floorIndex:D2}";
                        var floorDevice = DeviceFactory.CreateDeviceEntity(floorName, C4.DeviceCategory.LiftDoor, C4.DeviceTypeId.LiftDoor.ToString(), floorIndex);
                        relayFloorMemberships.Add(floorIndex, floorDevice);
                    }
                }

                var liftReaders = new List<C4.DeviceData>();
                foreach (var reader in l.Readers.Values)
                {
                    // A blank reader name falls back to the reader's address padded to two digits,
                    // e.g. 5 gives Reader 05.
                    var readerName = !string.IsNullOrWhiteSpace(reader.Name)
                        ? reader.Name
                        : $"Reader {reader.Address:D2}";

                    var readerDevice = DeviceFactory.CreateDeviceEntity(readerName, C4.DeviceCategory.ReaderAccessController, C4.DeviceTypeId.ReaderAccessController.ToString(), reader.Address);

                    liftReaders.Add(readerDevice);
                }

                return (lift, relayFloorMemberships, liftReaders);
            }).ToList())
            {
                // HardwareAddress must hold a boxed int. A repeated address, including one shared
                // by a lift and a door of this controller, makes Add throw.
                entryPoints.Add((int)liftDevice.Properties["HardwareAddress"], liftDevice);
                dgpDevice.LinkChild(liftDevice);
                devices.Add(liftDevice);
                liftDevice.LinkChildren(relayFloorMemberships.Values);
                devices.AddRange(relayFloorMemberships.Values);
                // Floors are collected across all lifts of this controller.
                floorSet.UnionWith(relayFloorMemberships.Keys);
                liftDevice.LinkChildren(liftReaders);
                devices.AddRange(liftReaders);
            }

            // Doors use the same key-range ownership test as lifts.
            var doorModels = dgpModel.DeviceNetwork.Doors
                .Where(d => IsDirectlyOwned(d.Key))
                .Select(d => d.Value);

            foreach (var (doorDevice, doorChildren) in doorModels.Select(d =>
            {
                var door = DeviceFactory.CreateDeviceEntity(d.Name, C4.DeviceCategory.DoorSmartV10, C4.DeviceTypeId.DoorSmartV10.ToString(), d.Address);

                var doorChildren = new List<C4.DeviceData>();

                // Each input flag adds a child only when it is present and true. The child's
                // address is its number within its own kind, so inputs of different kinds can
                // share address 1.
                if (d.Properties.TryGet("DoorInput1", out bool active))
                {
                    if (active)
                    {
                        var doorInputName = "Door Input 1";
                        var doorInputDevice = DeviceFactory.CreateDeviceEntity(doorInputName, C4.DeviceCategory.DoorInput, C4.DeviceTypeId.DoorInput.ToString(), 1);
                        door.LinkChild(doorInputDevice);
                        doorChildren.Add(doorInputDevice);
                    }
                }

                if (d.Properties.TryGet("DoorInput2", out active))
                {
                    if (active)
                    {
                        var doorInputName = "Door Input 2";
                        var doorInputDevice = DeviceFactory.CreateDeviceEntity(doorInputName, C4.DeviceCategory.DoorInput, C4.DeviceTypeId.DoorInput.ToString(), 2);
                        door.LinkChild(doorInputDevice);
                        doorChildren.Add(doorInputDevice);
                    }
                }

                if (d.Properties.TryGet("EgressInput", out active))
                {
                    if (active)
                    {
                        var doorInputName = "Egress Input";
                        var doorInputDevice = DeviceFactory.CreateDeviceEntity(doorInputName, C4.DeviceCategory.DoorEgressInput, C4.DeviceTypeId.DoorEgressInput.ToString(), 1);
                        door.LinkChild(doorInputDevice);
                        doorChildren.Add(doorInputDevice);
                    }
                }

                if (d.Properties.TryGet("ExternalInput1", out active))
                {
                    if (active)
                    {
                        var doorInputName = "External Interlock 1";
                        var doorInputDevice = DeviceFactory.CreateDeviceEntity(doorInputName, C4.DeviceCategory.DoorInterlockInput, C4.DeviceTypeId.DoorInterlockInput.ToString(), 1);
                        door.LinkChild(doorInputDevice);
                        doorChildren.Add(doorInputDevice);
                    }
                }

                if (d.Properties.TryGet("ExternalInput2", out active))
                {
                    if (active)
                    {
                        var doorInputName = "External Interlock 2";
                        var doorInputDevice = DeviceFactory.CreateDeviceEntity(doorInputName, C4.DeviceCategory.DoorInterlockInput, C4.DeviceTypeId.DoorInterlockInput.ToString(), 2);
                        door.LinkChild(doorInputDevice);
                        doorChildren.Add(doorInputDevice);
                    }
                }

                if (d.Properties.TryGet("ExternalInput3", out active))
                {
                    if (active)
                    {
                        var doorInputName = "External Interlock 3";
                        var doorInputDevice = DeviceFactory.CreateDeviceEntity(doorInputName, C4.DeviceCategory.DoorInterlockInput, C4.DeviceTypeId.DoorInterlockInput.ToString(), 3);
                        door.LinkChild(doorInputDevice);
                        doorChildren.Add(doorInputDevice);
                    }
                }

                var doorReaders = new List<C4.DeviceData>();
                foreach (var reader in d.Readers.Values)
                {
                    var readerName = !string.IsNullOrWhiteSpace(reader.Name)
                        ? reader.Name
                        : $"Reader {reader.Address:D2}";

                    var readerDevice = DeviceFactory.CreateDeviceEntity(readerName, C4.DeviceCategory.ReaderAccessController, C4.DeviceTypeId.ReaderAccessController.ToString(), reader.Address);
                    doorReaders.Add(readerDevice);
                }

                // Readers are appended after the inputs, so a door's children list holds the
                // inputs first.
                doorChildren.AddRange(doorReaders);

                return (door, doorChildren);
            }).ToList())
            {
                // HardwareAddress must hold a boxed int, and Add throws on an address already used
                // by a lift or by another door.
                entryPoints.Add((int)doorDevice.Properties["HardwareAddress"], doorDevice);
                doorDevice.LinkChildren(doorChildren);
                dgpDevice.LinkChild(doorDevice);
                devices.Add(doorDevice);
                devices.AddRange(doorChildren);
            }

            // Every sub-RAS becomes a RasV10 child; this list is not filtered.
            var rasDevices = dgpModel.Model.SubRas.Select(r => DeviceFactory.CreateDeviceEntity(r.Name, C4.DeviceCategory.RasV10, C4.DeviceTypeId.RasV10.ToString(), r.Address)).ToList();

            dgpDevice.LinkChildren(rasDevices);
            devices.AddRange(rasDevices);

            // Only Standard, Standard2, DualWiegend and Unknown sub-panels are kept, and any other
            // type is dropped. Standard and Standard2 map to the same NAC device type.
            var dgpDevices = dgpModel.Model.SubDgps
                .Where(d => d.Type is DgpType.Standard or DgpType.Standard2 or DgpType.DualWiegend or DgpType.Unknown)
                .Select(d =>
                {
                    return d.Type switch
                    {
                        DgpType.Standard or DgpType.Standard2 => DeviceFactory.CreateDeviceEntity(d.Name, C4.DeviceCategory.StandardDgpNac, C4.DeviceTypeId.StandardDgpNac.ToString(), d.Address),
                        DgpType.DualWiegend => DeviceFactory.CreateDeviceEntity(d.Name, C4.DeviceCategory.DualWiegandIfNac, C4.DeviceTypeId.DualWiegandIfNac.ToString(), d.Address),
                        DgpType.Unknown or _ => DeviceFactory.CreateDeviceEntity(d.Name, C4.DeviceCategory.UnknownDgpNac, C4.DeviceTypeId.UnknownDgpNac.ToString(), d.Address),
                    };
                }).ToList();

            // Accepts three modes; this check runs before MaximalDoorCountAllowable is called.
            static bool ControllerSupported(ControllerMode controllerMode)
            {
                return controllerMode switch
                {
                    ControllerMode.SingleLiftAccess
                    or ControllerMode.SingleDoorAccess
                    or ControllerMode.TwoDoorAccess => true,
                    _ => false,
                };
            }

            dgpDevice.LinkChildren(dgpDevices);
            devices.AddRange(dgpDevices);

            return context;
        }

        /// <summary>
        /// Produces a context holding only the panel device, with no children and no entry points.
        /// </summary>
        private static DgpContext CreateDualWiegandDgp(DgpIntermediateModel dgpModel)
        {
            var dgpDevice = DeviceFactory.CreateDeviceEntity(dgpModel.Name, C4.DeviceCategory.DualWiegandIfPanel, C4.DeviceTypeId.DualWiegandIfPanel.ToString(), dgpModel.Address);
            return new DgpContext(dgpDevice)
            {
                Address = dgpModel.Address,
                Devices = new List<C4.DeviceData> { dgpDevice },
            };
        }

        /// <summary>
        /// Unknown panels reach this builder only through the single-panel Create, because the
        /// network-level Create drops them first.
        /// </summary>
        private static DgpContext CreateUnknownDgp(DgpIntermediateModel dgpModel)
        {
            var dgpDevice = DeviceFactory.CreateDeviceEntity(dgpModel.Name, C4.DeviceCategory.UnknownDgp, C4.DeviceTypeId.UnknownDgp.ToString(), dgpModel.Address);
            return new DgpContext(dgpDevice)
            {
                Address = dgpModel.Address,
                Devices = new List<C4.DeviceData> { dgpDevice },
            };
        }

        /// <summary>
        /// Serves Standard, Standard2 and every type not matched by another arm; the result holds
        /// only the panel device.
        /// </summary>
        private static DgpContext CreateStandardDgp(DgpIntermediateModel dgpModel)
        {
            var dgpDevice = DeviceFactory.CreateDeviceEntity(dgpModel.Name, C4.DeviceCategory.StandardDgpPanel, C4.DeviceTypeId.StandardDgpPanel.ToString(), dgpModel.Address);
            return new DgpContext(dgpDevice)
            {
                Address = dgpModel.Address,
                Devices = new List<C4.DeviceData> { dgpDevice },
            };
        }

        /// <summary>
        /// Bundles the panel data and its network so that each builder takes a single argument.
        /// </summary>
        private class DgpIntermediateModel
        {
            #region Properties

            public int Address { get; init; }
            /// <summary>
            /// Returns null for a blank name or a missing key, so a null result does not tell a
            /// missing key apart from a key stored as null.
            /// </summary>
            public object GetProperty(string propertyName)
            {
                if (!string.IsNullOrWhiteSpace(propertyName))
                {
                    if (Model.Properties.TryGetValue(propertyName, out object propertyValue))
                    {
                        return propertyValue;
                    }
                }

                return null;
            }

            public string Name { get; init; }
            public string Category { get; init; }
            public string DeviceTypeId { get; init; }
            public DgpType Type { get; init; }
            public DgpModel Model { get; init; }
            public DeviceNetwork DeviceNetwork { get; init; }
            /// <summary>
            /// Holds the polled reader addresses that the V8 builders check when deciding whether
            /// to add outbound readers.
            /// </summary>
            public HashSet<int> PolledRas { get; init; }
            /// <summary>
            /// Holds the region addresses serialized onto the access controller device.
            /// </summary>
            public IList<int> Regions { get; init; }

            #endregion Properties
        }

        #endregion Methods

        /// <summary>
        /// Accepts the same three modes as the local check inside CreateAccessController.
        /// </summary>
        internal static bool IsControllerModeSupported(ControllerMode controllerMode)
        {
            return controllerMode switch
            {
                ControllerMode.SingleLiftAccess
                or ControllerMode.SingleDoorAccess
                or ControllerMode.TwoDoorAccess => true,
                _ => false,
            };
        }
    }
}
