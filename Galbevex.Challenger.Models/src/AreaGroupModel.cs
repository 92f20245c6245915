using System.Collections.Generic;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Area group model instance containing all details
    /// </summary>
    public class AreaGroupModel : DeviceModel
    {
        /// <summary>
        /// Panel address this group is assigned to
        /// </summary>
        /// <value>
        /// The panel address
        /// </value>
        public long PanelAddress { get; set; }

        /// <summary>
        /// List of areas assigned to this area group
        /// </summary>
        /// <value>
        /// List of areas
        /// </value>
        public IList<AreaGroupMapModel> Areas { get; set; }
    }
}
