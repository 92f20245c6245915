using System.Collections.Generic;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Floor group model instance containing all details
    /// </summary>
    public class FloorGroupModel : DeviceModel, IAccessGroupModel
    {
        /// <summary>
        /// Panel address the floor group belongs to
        /// </summary>
        /// <value>
        /// Panel address
        /// </value>
        public long PanelAddress { get; set; }

        /// <summary>
        /// All the floor assignments and calendars that belong to this floor group
        /// </summary>
        /// <value>
        /// Collection of floor access map models
        /// </value>
        public IList<AccessGroupMapModel> Floors { get; set; }
    }
}
