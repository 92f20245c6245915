using System.Collections.Generic;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Panel context contains the panel, bus controller and device network
    /// </summary>
    public class PanelContext 
    {
        /// <summary>
        /// Gets or sets the timezone.
        /// </summary>
        /// <value>
        /// The timezone.
        /// </value>
        public Timezone Timezone { get; set; }

        /// <summary>
        /// Gets or sets the type of the node.
        /// </summary>
        /// <value>
        /// The type of the node.
        /// </value>
        public int NodeType { get; set; }

        /// <summary>
        /// Gets or sets the devices.
        /// </summary>
        /// <value>
        /// The devices.
        /// </value>
        public DeviceNetwork Devices { get; set; }

        /// <summary>
        /// Gets or sets the door groups.
        /// </summary>
        /// <value>
        /// The door groups.
        /// </value>
        public IList<DoorGroupModel> DoorGroups { get; set; }

        /// <summary>
        /// Gets or sets the floor groups.
        /// </summary>
        /// <value>
        /// The floor groups.
        /// </value>
        public IList<FloorGroupModel> FloorGroups { get; set; }

        /// <summary>
        /// Gets or sets the area groups.
        /// </summary>
        /// <value>
        /// The area groups.
        /// </value>
        public IList<AreaGroupModel> AreaGroups { get; set; }

        /// <summary>
        /// Gets or sets the alarm groups.
        /// </summary>
        /// <value>
        /// The alarm groups.
        /// </value>
        public IList<AlarmGroupModel> AlarmGroups { get; set; }

        /// <summary>
        /// Gets or sets the calendars.
        /// </summary>
        /// <value>
        /// The calendars.
        /// </value>
        public IList<CalendarModel> Calendars { get; set; }
    }
}
