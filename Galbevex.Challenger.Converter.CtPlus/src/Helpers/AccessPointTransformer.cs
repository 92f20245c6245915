/*
 * Turns one stored DeviceConfiguration, captured at construction, into lists of door, lift, floor,
 * remote-unit and area models. Each public-facing Create method reads the configuration on its own
 * and changes no state, so the methods can be called in any order. Doors and lifts both come from
 * the Doors collection and are split by their numeric DoorType. Lift doors are then joined to Lift
 * and StandardLift entries by unit number, and static helpers build their floor mappings and
 * landings. Door inputs are reduced to presence flags by decoding bit fields packed into integers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.CtPlus;
using Galbevex.Challenger.Models.CtPlus.Extensions;

namespace Galbevex.Challenger.Converter.CtPlus.Helpers
{
    using CtPlus = Galbevex.Challenger.Models.CtPlus;

    internal class AccessPointTransformer
    {
        private readonly DeviceConfiguration _deviceConfig;

        public AccessPointTransformer(DeviceConfiguration deviceConfig)
        {
            // Rejecting null here lets every later method use _deviceConfig without its own check.
            _deviceConfig = deviceConfig ?? throw new ArgumentNullException(nameof(deviceConfig));
        }

        #region Doors

        internal IList<DoorModel> CreateDoors()
        {
            // Only entries whose DoorType equals Door reach this path; lift-type doors are handled
            // by CreateLifts.
            return CreateDoors(GetDoors());
        }

        internal IList<DoorModel> CreateDoors(IEnumerable<Door> doors)
        {
            // Select throws on a null sequence, so callers must pass a sequence, even an empty
            // one.
            return doors.Select(CreateDoor).ToList();
        }

        internal static DoorModel CreateDoor(CtPlus.Door door)
        {
            var doorModel = new DoorModel
            {
                Address = door.Properties.DoorNumber,
                Name = door.BaseDevice.DeviceDescription,
                Type = GetDoorType(door),
                Readers = door.Readers.Select(r => new ReaderModel
                {
                    Address = r.Properties.ReaderNo,
                    DoorSide = r.Properties.DoorSide,
                    Name = r.BaseDevice.DeviceDescription
                }).ToDictionary(r => r.Address)
            };

            // A flag is added only when bits 24–25 of the packed value are non-zero. For example,
            // 0x01000005 gives Location 1 and adds the flag, while 0x00030005 sets only device
            // bits, gives 0 and adds nothing. A null input decodes as 0.
            if (DoorIoDecoder.Create(door.Properties.DoorInput).Location != 0) doorModel.Properties.Add("DoorInput1", true);
            if (DoorIoDecoder.Create(door.Properties.DoorInput2).Location != 0) doorModel.Properties.Add("DoorInput2", true);
            if (DoorIoDecoder.Create(door.Properties.EgressInput).Location != 0) doorModel.Properties.Add("EgressInput", true);
            if (DoorIoDecoder.Create(door.Properties.ExternalInterlockInput1).Location != 0) doorModel.Properties.Add("ExternalInput1", true);
            if (DoorIoDecoder.Create(door.Properties.ExternalInterlockInput2).Location != 0) doorModel.Properties.Add("ExternalInput2", true);
            if (DoorIoDecoder.Create(door.Properties.ExternalInterlockInput3).Location != 0) doorModel.Properties.Add("ExternalInput3", true);

            return doorModel;
        }

        private static DoorType GetDoorType(CtPlus.Door door)
        {
            // A null DoorType keeps Door. Otherwise the number is parsed from its digit string,
            // which TryParse accepts as the enum's underlying value even without a named member.
            var returnValue = DoorType.Door;

            if (door.Properties.DoorType != null)
            {
                Enum.TryParse(door.Properties.DoorType.Value.ToString(), out returnValue);
            }

            return returnValue;
        }

        /// <summary>
        /// Unpacks a packed int: bits 0–15 hold Address, bits 16–17 hold Device and bits 24–25 hold
        /// Location. CreateDoor reads only Location.
        /// </summary>
        private class DoorIoDecoder
        {
            private DoorIoDecoder(int? ioData)
            {
                _ioData = ioData ?? 0;
            }

            /// <summary>
            /// Shift binds tighter than &amp;, so this is (_ioData &gt;&gt; 24) &amp; 3. The mask
            /// keeps the result in 0–3 even for negative values.
            /// </summary>
            internal int Location => _ioData >> 24 & 3;
            internal int Address => _ioData & 0xffff;
            internal int Device => _ioData >> 16 & 3;

            internal static DoorIoDecoder Create(int? ioData) => new DoorIoDecoder(ioData);

            private readonly int _ioData;
        }

        #endregion

        #region Lifts

        /// <summary>
        /// Produces one LiftModel per lift-type door, in configuration order. Each door's DoorUnit
        /// selects its Lift and StandardLift entries.
        /// </summary>
        internal IList<LiftModel> CreateLifts()
        {
            var doors = GetLiftDoors();
            var lifts = GetLifts();
            var standardLifts = GetStandardLifts();

            var results = new List<LiftModel>();

            // Duplicate unit numbers in either collection make ToDictionary throw.
            var ctPlusLifts = lifts.ToDictionary(l => l.Properties.LiftUnit);
            var ctPlusStandardLifts = standardLifts.ToDictionary(l => l.Properties.StdLiftUnit);

            foreach (var liftDoor in doors)
            {
                var liftUnit = liftDoor.Properties.DoorUnit;

                // On a miss TryGetValue leaves null, and the null-conditional access below then
                // yields null fields and mapping lists rather than an exception.
                ctPlusLifts.TryGetValue(liftUnit, out CtPlus.Lift ctPlusLift);
                ctPlusStandardLifts.TryGetValue(liftUnit, out CtPlus.StandardLift ctPlusStandardLift);
                // IsLift already required DoorType.HasValue, so .Value cannot throw here. The cast
                // has no fallback, unlike GetDoorType.
                var doorType = (DoorType)liftDoor.Properties.DoorType.Value;

                var liftModel = new LiftModel
                {
                    Address = liftDoor.Properties.DoorNumber,
                    Name = liftDoor.BaseDevice.DeviceDescription,
                    Floors = new List<int>(),
                    InputMappings = CreateInputMappings(doorType, ctPlusLift, ctPlusStandardLift),
                    RelayMappings = CreateRelayMappings(doorType, ctPlusLift, ctPlusStandardLift),
                    FloorLandings = CreateFloorLandings(doorType, ctPlusLift, ctPlusStandardLift),
                    StartingFloor = ctPlusLift?.Properties.StartingFloor,
                    LastFloor = ctPlusLift?.Properties.LastFloor,
                    Type = doorType,
                    LocalRas = ctPlusStandardLift?.Properties.LocalRas,
                    RemoteRas = ctPlusStandardLift?.Properties.RemoteRas,
                    Readers = liftDoor.Readers.Select(r => new ReaderModel
                    {
                        Address = r.Properties.ReaderNo,
                        DoorSide = r.Properties.DoorSide,
                        Name = r.BaseDevice.DeviceDescription
                    }).ToDictionary(r => r.Address)
                };

                results.Add(liftModel);
            }

            return results;
        }

        private IEnumerable<CtPlus.Door> GetDoors()
        {
            // The != true test covers both a null and an empty collection. The filter itself is
            // lazy and runs when the caller enumerates.
            return _deviceConfig.Doors?.Any() != true
                ? new List<CtPlus.Door>()
                : _deviceConfig.Doors.Where(IsDoor);
        }

        private bool IsDoor(Door door)
        {
            // A door with a null DoorType fails both this test and IsLift, so it appears in
            // neither doors nor lifts.
            return door.Properties.DoorType.HasValue
                && door.Properties.DoorType.Value == (int)DoorType.Door;
        }

        private IEnumerable<CtPlus.Door> GetLiftDoors()
        {
            return _deviceConfig.Doors?.Any() != true
                ? new List<CtPlus.Door>()
                : _deviceConfig.Doors.Where(IsLift);
        }

        private bool IsLift(Door door)
        {
            return door.Properties.DoorType.HasValue
                && (door.Properties.DoorType.Value == (int)DoorType.LiftCar
                    || door.Properties.DoorType.Value == (int)DoorType.LiftStdLift);
        }

        private IEnumerable<CtPlus.Lift> GetLifts()
        {
            return _deviceConfig.Lifts?.Any() != true
                ? new List<CtPlus.Lift>()
                : _deviceConfig.Lifts;
        }

        private IEnumerable<CtPlus.StandardLift> GetStandardLifts()
        {
            return _deviceConfig.StandardLifts?.Any() != true
                ? new List<CtPlus.StandardLift>()
                : _deviceConfig.StandardLifts;
        }

        #endregion

        #region Floors

        internal IList<FloorModel> CreateFloors()
        {
            return _deviceConfig.Floors?.Any() == true
                       ? _deviceConfig.Floors.Select(f => new FloorModel
                                             {
                                                 Name = f.BaseDevice.DeviceDescription,
                                                 Address = f.Properties.FloorNumber
                                             })
                                      .ToList()
                       : new List<FloorModel>();
        }

        #endregion

        #region Rases

        internal IList<RasModel> CreateRases()
        {
            // A null Rases collection gives an empty list; otherwise only the entries returned by
            // GetRootRases are mapped.
            var rases = _deviceConfig.Rases?.GetRootRases().Select(CreateRas).ToList();

            return rases ?? new List<RasModel>();
        }

        internal static RasModel CreateRas(CtPlus.Ras ras)
        {
            var rasModel = new RasModel
            {
                Address = ras.Properties.RasNumber,
                Name = ras.BaseDevice.DeviceDescription
            };

            // The SubRas flag is set only for this one module type; other types get no entry.
            if (ras.BaseDevice.DeviceType == (int)ModuleType.RCD_UndefinedMDP)
            {
                rasModel.Properties.Add("SubRas", true);
            }

            return rasModel;
        }
        #endregion

        #region Areas

        internal IList<AreaModel> CreateAreas()
        {
            // No Any check is needed: a null collection falls through to ?? and an empty one maps
            // to an empty list.
            var areas = _deviceConfig.Areas?.Select(CreateArea).ToList();
            return areas ?? new List<AreaModel>();
        }

        private AreaModel CreateArea(CtPlus.Area area)
        {
            return new AreaModel
            {
                Address = area.Properties.AreaNumber,
                Name = area.BaseDevice.DeviceDescription
            };
        }

        #endregion Areas

        #region Lift Helpers

        /// <summary>
        /// Only LiftCar produces input mappings, from entries with MapType 0, marked Fixed. Other
        /// door types get an empty list, but a LiftCar with no Lift or no mappings gets null.
        /// </summary>
        internal static IList<FloorMapping> CreateInputMappings(DoorType doorType, CtPlus.Lift lift, CtPlus.StandardLift standardLift)
            => doorType == DoorType.LiftCar
             ? lift?.LiftFloorMappings
                   ?.Where(f => f.MapType == 0).Select(l => new FloorMapping
                    {
                        Floor = l.FloorNo,
                        Type = FloorMappingType.Fixed,
                        DeviceNo = l.DeviceNo
                    }).ToList()
             : new List<FloorMapping>();

        /// <summary>
        /// With MapTypes 0, 1 and 2 on a LiftCar, the 1 becomes a Disable relay mapping, the 0 is
        /// an input, and the 2 appears in neither list. A standard lift maps all its entries
        /// without filtering. A missing source returns null.
        /// </summary>
        internal static IList<FloorMapping> CreateRelayMappings(DoorType doorType, CtPlus.Lift lift, CtPlus.StandardLift standardLift)
        {
            switch (doorType)
            {
                case DoorType.LiftCar:
                    return lift?.LiftFloorMappings
                        ?.Where(f => f.MapType == 1).Select(l => new FloorMapping
                        {
                            Floor = l.FloorNo,
                            Type = FloorMappingType.Disable,
                            DeviceNo = l.DeviceNo
                        }).ToList();
                case DoorType.LiftStdLift:
                    return standardLift?.LiftFloorMappings
                        ?.Select(l => new FloorMapping
                        {
                            Floor = l.FloorNo,
                            Type = FloorMappingType.Disable,
                            DeviceNo = l.DeviceNo
                        }).ToList();
                default:
                    return new List<FloorMapping>();
            }
        }

        /// <summary>
        /// LiftCar landings are the GenericMappings item ids, while standard-lift landings are
        /// floor numbers widened to long. A missing source returns null, and other door types get
        /// an empty list.
        /// </summary>
        internal static IList<long> CreateFloorLandings(DoorType doorType, CtPlus.Lift lift, CtPlus.StandardLift standardLift)
        {
            switch (doorType)
            {
                case DoorType.LiftCar:
                    return lift?.GenericMappings?.Select(l => l.ItemId).ToList();
                case DoorType.LiftStdLift:
                    return standardLift?.LiftFloorMappings?.Select(l => l.FloorNo).Select(f => (long)f).ToList();
                default:
                    return new List<long>();
            }
        }

        #endregion
    }
}
