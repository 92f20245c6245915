using System.Collections.Generic;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Door group instance model containing all details
    /// </summary>
    public class DoorGroupModel : DeviceModel, IAccessGroupModel
    {
        /// <summary>
        /// Panel address the door group belongs to
        /// </summary>
        /// <value>
        /// Panel address
        /// </value>
        public long PanelAddress { get; set; }

        /// <summary>
        /// All the door assignments and calendars that belong to this door group
        /// </summary>
        /// <value>
        /// Collection of door access map models
        /// </value>
        public IList<AccessGroupMapModel> Doors { get; set; }
    }
}
