using System.Collections.Generic;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Device network containing all devices per panel for easier lookup
    /// </summary>
    public class DeviceNetwork 
    {
        /// <summary>
        /// Gets or sets the timezone.
        /// </summary>
        /// <value>
        /// The timezone.
        /// </value>
        public string IanaTimezone { get; set; }

        /// <summary>
        /// Panel hardware configuration
        /// </summary>
        /// <value>
        /// The panel.
        /// </value>
        public PanelModel Panel { get; set; } = new ();

        /// <summary>
        /// Top level network bus controller configuration
        /// </summary>
        /// <value>
        /// The bus controller.
        /// </value>
        public BusControllerModel BusController { get; set; } = new ();

        /// <summary>
        /// All the DGP models that belong to a panel.
        /// </summary>
        /// <value>
        /// The dgps.
        /// </value>
        public IList<DgpModel> Dgps { get; set; }

        /// <summary>
        /// All the input models that belong to a panel.
        /// </summary>
        /// <value>
        /// The inputs.
        /// </value>
        public IList<InputModel> Inputs { get; set; }

        /// <summary>
        /// All the output relay models that belong to a panel.
        /// </summary>
        /// <value>
        /// The outputs.
        /// </value>
        public IList<RelayModel> Outputs { get; set; }

        /// <summary>
        /// All the door models that belong to a panel.
        /// </summary>
        /// <value>
        /// The doors.
        /// </value>
        public IDictionary<int, DoorModel> Doors { get; set; }

        /// <summary>
        /// All the lift models that belong to a panel.
        /// </summary>
        /// <value>
        /// The lifts.
        /// </value>
        public IDictionary<int, LiftModel> Lifts { get; set; }

        /// <summary>
        /// All the floor models that belong to a panel.
        /// </summary>
        /// <value>
        /// The floors.
        /// </value>
        public IList<FloorModel> Floors { get; set; }

        /// <summary>
        /// All the RAS models that belong to a panel.
        /// </summary>
        /// <value>
        /// The rases.
        /// </value>
        public IList<RasModel> Rases { get; set; }

        /// <summary>
        /// All the area models that belong to a panel.
        /// </summary>
        /// <value>
        /// The areas.
        /// </value>
        public IList<AreaModel> Areas { get; set; }

        /// <summary>
        /// All the automation zone models that belong to a panel.
        /// </summary>
        /// <value>
        /// The automation zones.
        /// </value>
        public IList<AutomationZoneModel> AutomationZones { get; set; }

        /// <summary>
        /// All the communications paths that belong to a panel.
        /// </summary>
        /// <value>
        /// The communication paths.
        /// </value>
        public IList<CommPathModel> CommPaths { get; set; }

        /// <summary>
        /// All the communications devices that belong to a panel.
        /// </summary>
        /// <value>
        /// The communication devices.
        /// </value>
        public IList<CommDeviceModel> CommDevices { get; set; }

        /// <summary>
        /// All the NAC regions that belong to a panel.
        /// </summary>
        /// <value>
        /// The nac regions.
        /// </value>
        public IList<NacRegionModel> NacRegions { get; set; }

        /// <summary>
        /// All the area groups that belong to a panel.
        /// </summary>
        /// <value>
        /// The area groups.
        /// </value>
        public IList<AreaGroupModel> AreaGroups { get; set; }

        /// <summary>
        /// All the alarm groups that belong to a panel.
        /// </summary>
        /// <value>
        /// The alarm groups.
        /// </value>
        public IList<AlarmGroupModel> AlarmGroups { get; set; }

        /// <summary>
        /// All the door groups that belong to a panel.
        /// </summary>
        /// <value>
        /// The door groups.
        /// </value>
        public IList<DoorGroupModel> DoorGroups { get; set; }

        /// <summary>
        /// All the floor groups that belong to a panel.
        /// </summary>
        /// <value>
        /// The floor groups.
        /// </value>
        public IList<FloorGroupModel> FloorGroups { get; set; }
    }
}
