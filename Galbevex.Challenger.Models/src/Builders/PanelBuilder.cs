/*
 * Creates one PanelContext holding a device network, a default panel model and empty group lists.
 * Callers then add alarm, door and floor groups through the matching builders. Each Add method
 * makes a fresh builder, attaches the context's panel model, runs the caller's delegate and
 * appends the built model. Build returns the same context, so groups added afterwards still land
 * in it.
 */
using System;
using System.Collections.Generic;

namespace Galbevex.Challenger.Models.Builders
{
    public class PanelBuilder
    {
        /// <summary>
        /// The context returned by Build. The group list fields below are references into it.
        /// </summary>
        private readonly PanelContext _panelContext;
        /// <summary>
        /// Set to the context's own lists in the constructor, so appending here changes the context
        /// directly.
        /// </summary>
        private readonly IList<AlarmGroupModel>? _alarmGroups;
        private readonly IList<DoorGroupModel>? _doorGroups;
        private readonly IList<FloorGroupModel>? _floorGroups;

        public PanelBuilder()
        {
            _panelContext = CreatePanel();
            _alarmGroups = _panelContext.AlarmGroups;
            _doorGroups = _panelContext.DoorGroups;
            _floorGroups = _panelContext.FloorGroups;
        }

        private static PanelContext CreatePanel()
        {
            // The context's DoorGroups, FloorGroups and AlarmGroups are separate lists from the
            // same-named lists on its DeviceNetwork. The Add methods fill only the context's
            // lists.
            return new PanelContext
            {
                Devices = CreateDeviceNetwork(),
                DoorGroups = new List<DoorGroupModel>(),
                FloorGroups = new List<FloorGroupModel>(),
                AreaGroups = new List<AreaGroupModel>(),
                AlarmGroups = new List<AlarmGroupModel>(),
                Calendars = new List<CalendarModel>()
            };
        }

        private static DeviceNetwork CreateDeviceNetwork()
        {
            return new DeviceNetwork
            {
                BusController = CreateBusControllerModel(),
                Panel = CreatePanelModel(),
                Dgps = new List<DgpModel>(),
                Inputs = new List<InputModel>(),
                Outputs = new List<RelayModel>(),
                Doors = new Dictionary<int, DoorModel>(),
                Lifts = new Dictionary<int, LiftModel>(),
                Floors = new List<FloorModel>(),
                Rases = new List<RasModel>(),
                Areas = new List<AreaModel>(),
                AreaGroups = new List<AreaGroupModel>(),
                AlarmGroups = new List<AlarmGroupModel>(),
                DoorGroups = new List<DoorGroupModel>(),
                FloorGroups = new List<FloorGroupModel>(),
                AutomationZones = new List<AutomationZoneModel>(),
                CommPaths = new List<CommPathModel>()
            };
        }

        private static PanelModel CreatePanelModel()
        {
            // Default panel at address 1. Properties is filled through its indexer with named
            // connection settings, such as listen port 3001 and computer address 1.
            return new PanelModel
            {
                Name = "Challenger Panel",
                Address = 1,
                Properties = new Properties
                {
                    ["CommAddress"] = "127.0.0.1",
                    ["ListenPort"] = 3001,
                    ["EncryptionKey"] = null,
                    ["Password"] = "0000000000",
                    ["ComputerAddress"] = 1
                }
            };
        }

        private static BusControllerModel CreateBusControllerModel()
        {
            return new BusControllerModel
            {
                Name = "Bus Controller"
            };
        }

        public PanelBuilder AddAlarmGroup(Action<AlarmGroupBuilder> configureAlarmGroup)
        {
            AlarmGroupBuilder alarmGroupBuilder = new AlarmGroupBuilder();
            // Attached before the delegate runs, so at Build the group takes this panel's address,
            // unless the delegate passes a different PanelModel.
            alarmGroupBuilder.SetPanel(_panelContext.Devices.Panel);
            configureAlarmGroup(alarmGroupBuilder);
            _alarmGroups.Add(alarmGroupBuilder.Build());
            return this;
        }

        public PanelBuilder AddDoorGroup(Action<DoorGroupBuilder> configureDoorGroup)
        {
            DoorGroupBuilder doorGroupBuilder = new DoorGroupBuilder();
            doorGroupBuilder.SetPanel(_panelContext.Devices.Panel);
            configureDoorGroup.Invoke(doorGroupBuilder);
            _doorGroups.Add(doorGroupBuilder.Build());
            return this;
        }

        public PanelBuilder AddFloorGroup(Action<FloorGroupBuilder> configureFloorGroup)
        {
            FloorGroupBuilder floorGroupBuilder = new FloorGroupBuilder();
            floorGroupBuilder.SetPanel(_panelContext.Devices.Panel);
            configureFloorGroup(floorGroupBuilder);
            _floorGroups.Add(floorGroupBuilder.Build());
            return this;
        }

        public PanelContext Build()
        {
            // Returns the live context, not a copy.
            return _panelContext;
        }
    }
}
