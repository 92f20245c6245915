namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// A class that represents the area group mapping class.
    /// </summary>
    public class AreaGroupMapping
    {
        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>The address.</value>
        public int Address { get; set; }

        /// <summary>
        /// Gets or sets the area data.
        /// </summary>
        /// <value>The area data.</value>
        public DeviceData AreaData { get; set; }
    }
}
