using Galbevex.Challenger.Models.C4.Base;

namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// A class that represents a location on the device.
    /// </summary>
    public class RegionData : HierarchicalEntityData
    {
        /// <summary>
        /// Gets or sets the device id.
        /// </summary>
        /// <value>The device id.</value>
        public string DeviceId { get; set; }
    }
}
