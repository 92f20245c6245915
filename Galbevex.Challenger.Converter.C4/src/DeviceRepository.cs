/*
 * Maps device type GUIDs to fixed descriptions, chiefly the default display name used when an
 * exported device has none. The table is a private static dictionary filled once by its field
 * initializer, before the first lookup. After that it is only read, through GetDeviceDataEntity.
 * DeviceTreeGenerator parses a device's DeviceTypeId string into a Guid and looks it up here. On a
 * hit it builds the name from the entry's Name and the device's hardware address; on a miss it
 * falls back to a fixed placeholder. Every entry's key and its DeviceTypeId property are the same
 * constant, and its DeviceCategory is the DeviceCategory member of the same name.
 */
using System;
using System.Collections.Generic;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4
{
    /// <summary>
    /// Static, so the table is built once and shared by every caller.
    /// </summary>
    internal static class DeviceRepository
    {
        /// <summary>
        /// Returns the shared entry for the type id, or null when the table has no such key.
        /// Callers must handle null, as the name generator does with its type pattern. The same
        /// instance comes back on every call, and its init-only properties keep callers from
        /// altering it.
        /// </summary>
        internal static DeviceDataEntity GetDeviceDataEntity(Guid deviceTypeId)
        {
            // TryGetValue does a single hash lookup and does not throw for a missing key, unlike
            // the indexer, which would throw KeyNotFoundException.
            return DgpDeviceInfoRepo.TryGetValue(deviceTypeId, out DeviceDataEntity dgpDevice) ? dgpDevice : null;
        }

        /// <summary>
        /// The collection initializer calls Add for each pair, so a repeated key would throw while
        /// the type initializes, and every later use of DeviceRepository would then fail with
        /// TypeInitializationException. Display names need not be unique: UnknownDgp and
        /// UnknownDgpNac both read "Unknown DGP", so generated names alone cannot tell those two
        /// types apart. To give a new device type a readable default name, add an entry whose key
        /// and DeviceTypeId match; otherwise unnamed devices of that type get the placeholder.
        /// Names feed generated labels such as "Door (Standard) 007" for a standard door at address
        /// 7.
        /// </summary>
        private static readonly IDictionary<Guid, DeviceDataEntity> DgpDeviceInfoRepo =
            new Dictionary<Guid, DeviceDataEntity>
            {
                {
                    DeviceTypeId.BusController, new DeviceDataEntity
                    {
                        Name = "Bus Controller",
                        DeviceTypeId = DeviceTypeId.BusController,
                        DeviceCategory = DeviceCategory.BusController
                    }
                },
                {
                    DeviceTypeId.Panel, new DeviceDataEntity
                    {
                        Name = "Panel",
                        DeviceTypeId = DeviceTypeId.Panel,
                        DeviceCategory = DeviceCategory.Panel
                    }
                },
                {
                    DeviceTypeId.DoorController, new DeviceDataEntity
                    {
                        Name = "Door Controller (V8)",
                        DeviceTypeId = DeviceTypeId.DoorController,
                        DeviceCategory = DeviceCategory.DoorController
                    }
                },
                {
                    DeviceTypeId.LiftController, new DeviceDataEntity
                    {
                        Name = "Lift Controller (V8)",
                        DeviceTypeId = DeviceTypeId.LiftController,
                        DeviceCategory = DeviceCategory.LiftController
                    }
                },
                {
                    DeviceTypeId.Nac, new DeviceDataEntity
                    {
                        Name = "NAC",
                        DeviceTypeId = DeviceTypeId.Nac,
                        DeviceCategory = DeviceCategory.Nac
                    }
                },
                {
                    DeviceTypeId.DualWiegandIfPanel, new DeviceDataEntity
                    {
                        Name = "Dual Wiegand Interface (Panel)",
                        DeviceTypeId = DeviceTypeId.DualWiegandIfPanel,
                        DeviceCategory = DeviceCategory.DualWiegandIfPanel
                    }
                },
                {
                    DeviceTypeId.DualWiegandIfNac, new DeviceDataEntity
                    {
                        Name = "Dual Wiegand Interface (NAC)",
                        DeviceTypeId = DeviceTypeId.DualWiegandIfNac,
                        DeviceCategory = DeviceCategory.DualWiegandIfNac
                    }
                },
                {
                    DeviceTypeId.UnknownDgp, new DeviceDataEntity
                    {
                        Name = "Unknown DGP",
                        DeviceTypeId = DeviceTypeId.UnknownDgp,
                        DeviceCategory = DeviceCategory.UnknownDgp
                    }
                },
                {
                    DeviceTypeId.StandardDgpPanel, new DeviceDataEntity
                    {
                        Name = "Standard DGP",
                        DeviceTypeId = DeviceTypeId.StandardDgpPanel,
                        DeviceCategory = DeviceCategory.StandardDgpPanel
                    }
                },
                {
                    DeviceTypeId.Input, new DeviceDataEntity
                    {
                        Name = "Input",
                        DeviceTypeId = DeviceTypeId.Input,
                        DeviceCategory = DeviceCategory.Input
                    }
                },
                {
                    DeviceTypeId.Output, new DeviceDataEntity
                    {
                        Name = "Relay",
                        DeviceTypeId = DeviceTypeId.Output,
                        DeviceCategory = DeviceCategory.Output
                    }
                },
                {
                    DeviceTypeId.Area, new DeviceDataEntity
                    {
                        Name = "Area",
                        DeviceTypeId = DeviceTypeId.Area,
                        DeviceCategory = DeviceCategory.Area
                    }
                },
                {
                    DeviceTypeId.AutomationZone, new DeviceDataEntity
                    {
                        Name = "Automation Zone",
                        DeviceTypeId = DeviceTypeId.AutomationZone,
                        DeviceCategory = DeviceCategory.AutomationZone
                    }
                },
                {
                    DeviceTypeId.CommPath, new DeviceDataEntity
                    {
                        Name = "Communication Path",
                        DeviceTypeId = DeviceTypeId.CommPath,
                        DeviceCategory = DeviceCategory.CommPath
                    }
                },
                {
                    DeviceTypeId.CommDevice, new DeviceDataEntity
                    {
                        Name = "Communications Interface",
                        DeviceTypeId = DeviceTypeId.CommDevice,
                        DeviceCategory = DeviceCategory.CommDevice
                    }
                },
                {
                    DeviceTypeId.FilmCamera, new DeviceDataEntity
                    {
                        Name = "Film Camera",
                        DeviceTypeId = DeviceTypeId.FilmCamera,
                        DeviceCategory = DeviceCategory.FilmCamera
                    }
                },
                {
                    DeviceTypeId.EightInputTwoOutputDgpNac, new DeviceDataEntity
                    {
                        Name = "8 Input, 2 Output DGP (NAC)",
                        DeviceTypeId = DeviceTypeId.EightInputTwoOutputDgpNac,
                        DeviceCategory = DeviceCategory.EightInputTwoOutputDgpNac
                    }
                },
                {
                    DeviceTypeId.EightInputTwoOutputDgpPanel, new DeviceDataEntity
                    {
                        Name = "8 Input, 2 Output DGP (Panel)",
                        DeviceTypeId = DeviceTypeId.EightInputTwoOutputDgpPanel,
                        DeviceCategory = DeviceCategory.EightInputTwoOutputDgpPanel
                    }
                },
                {
                    DeviceTypeId.RasV8, new DeviceDataEntity
                    {
                        Name = "RAS (V8)",
                        DeviceTypeId = DeviceTypeId.RasV8,
                        DeviceCategory = DeviceCategory.RasV8
                    }
                },
                {
                    DeviceTypeId.RasV10, new DeviceDataEntity
                    {
                        Name = "RAS (V10)",
                        DeviceTypeId = DeviceTypeId.RasV10,
                        DeviceCategory = DeviceCategory.RasV10
                    }
                },
                {
                    DeviceTypeId.DoorSimple, new DeviceDataEntity
                    {
                        Name = "Door (Simple)",
                        DeviceTypeId = DeviceTypeId.DoorSimple,
                        DeviceCategory = DeviceCategory.DoorSimple
                    }
                },
                {
                    DeviceTypeId.DoorSmartV8, new DeviceDataEntity
                    {
                        Name = "Door (Smart V8)",
                        DeviceTypeId = DeviceTypeId.DoorSmartV8,
                        DeviceCategory = DeviceCategory.DoorSmartV8
                    }
                },
                {
                    DeviceTypeId.DoorSmartV10, new DeviceDataEntity
                    {
                        Name = "Door (Smart V10)",
                        DeviceTypeId = DeviceTypeId.DoorSmartV10,
                        DeviceCategory = DeviceCategory.DoorSmartV10
                    }
                },
                {
                    DeviceTypeId.DoorStandard, new DeviceDataEntity
                    {
                        Name = "Door (Standard)",
                        DeviceTypeId = DeviceTypeId.DoorStandard,
                        DeviceCategory = DeviceCategory.DoorStandard
                    }
                },
                {
                    DeviceTypeId.LiftSmartV8, new DeviceDataEntity
                    {
                        Name = "Lift (V8)",
                        DeviceTypeId = DeviceTypeId.LiftSmartV8,
                        DeviceCategory = DeviceCategory.LiftSmartV8
                    }
                },
                {
                    DeviceTypeId.LiftSmartV10, new DeviceDataEntity
                    {
                        Name = "Lift (V10)",
                        DeviceTypeId = DeviceTypeId.LiftSmartV10,
                        DeviceCategory = DeviceCategory.LiftSmartV10
                    }
                },
                {
                    DeviceTypeId.LiftStandard, new DeviceDataEntity
                    {
                        Name = "Lift (Standard)",
                        DeviceTypeId = DeviceTypeId.LiftStandard,
                        DeviceCategory = DeviceCategory.LiftStandard
                    }
                },
                {
                    DeviceTypeId.LiftDoor, new DeviceDataEntity
                    {
                        Name = "Lift Door",
                        DeviceTypeId = DeviceTypeId.LiftDoor,
                        DeviceCategory = DeviceCategory.LiftDoor
                    }
                },
                {
                    DeviceTypeId.StandardLiftDoor, new DeviceDataEntity
                    {
                        Name = "Lift Door (Standard)",
                        DeviceTypeId = DeviceTypeId.StandardLiftDoor,
                        DeviceCategory = DeviceCategory.StandardLiftDoor
                    }
                },
                {
                    DeviceTypeId.Floor, new DeviceDataEntity
                    {
                        Name = "Floor",
                        DeviceTypeId = DeviceTypeId.Floor,
                        DeviceCategory = DeviceCategory.Floor
                    }
                },
                {
                    DeviceTypeId.StandardDgpNac, new DeviceDataEntity
                    {
                        Name = "Standard DGP (NAC)",
                        DeviceTypeId = DeviceTypeId.StandardDgpNac,
                        DeviceCategory = DeviceCategory.StandardDgpNac
                    }
                },
                {
                    DeviceTypeId.UnknownDgpNac, new DeviceDataEntity
                    {
                        Name = "Unknown DGP",
                        DeviceTypeId = DeviceTypeId.UnknownDgpNac,
                        DeviceCategory = DeviceCategory.UnknownDgpNac
                    }
                },
                {
                    DeviceTypeId.DoorInput, new DeviceDataEntity
                    {
                        Name = "Door Input",
                        DeviceTypeId = DeviceTypeId.DoorInput,
                        DeviceCategory = DeviceCategory.DoorInput
                    }
                },
                {
                    DeviceTypeId.DoorEgressInput, new DeviceDataEntity
                    {
                        Name = "Door Input (Egress)",
                        DeviceTypeId = DeviceTypeId.DoorEgressInput,
                        DeviceCategory = DeviceCategory.DoorEgressInput
                    }
                },
                {
                    DeviceTypeId.DoorInterlockInput, new DeviceDataEntity
                    {
                        Name = "Door Input (Interlock)",
                        DeviceTypeId = DeviceTypeId.DoorInterlockInput,
                        DeviceCategory = DeviceCategory.DoorInterlockInput
                    }
                },
                {
                    DeviceTypeId.ReaderSimple, new DeviceDataEntity
                    {
                        Name = "Reader (Simple)",
                        DeviceTypeId = DeviceTypeId.ReaderSimple,
                        DeviceCategory = DeviceCategory.ReaderSimple
                    }
                },
                {
                    DeviceTypeId.ReaderSmartV8, new DeviceDataEntity
                    {
                        Name = "Reader (Smart V8)",
                        DeviceTypeId = DeviceTypeId.ReaderSmartV8,
                        DeviceCategory = DeviceCategory.ReaderSmartV8
                    }
                },
                {
                    DeviceTypeId.ReaderStandardDoor, new DeviceDataEntity
                    {
                        Name = "Reader (Standard Door)",
                        DeviceTypeId = DeviceTypeId.ReaderStandardDoor,
                        DeviceCategory = DeviceCategory.ReaderStandardDoor
                    }
                },
                {
                    DeviceTypeId.ReaderStandardLift, new DeviceDataEntity
                    {
                        Name = "Reader (Standard Lift)",
                        DeviceTypeId = DeviceTypeId.ReaderStandardLift,
                        DeviceCategory = DeviceCategory.ReaderStandardLift
                    }
                },
                {
                    DeviceTypeId.ReaderAccessController, new DeviceDataEntity
                    {
                        Name = "Reader (NAC)",
                        DeviceTypeId = DeviceTypeId.ReaderAccessController,
                        DeviceCategory = DeviceCategory.ReaderAccessController
                    }
                },
                {
                    DeviceTypeId.Region, new DeviceDataEntity
                    {
                        Name = "Region",
                        DeviceTypeId = DeviceTypeId.Region,
                        DeviceCategory = DeviceCategory.Region
                    }
                }
            };
    }
}
