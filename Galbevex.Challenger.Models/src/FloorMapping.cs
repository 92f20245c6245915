namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Floor mapping model instance
    /// </summary>
    public class FloorMapping
    {
        /// <summary>
        /// Gets the floor.
        /// </summary>
        /// <value>
        /// The floor.
        /// </value>
        public int Floor { get; init; }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public FloorMappingType Type { get; init; }

        /// <summary>
        /// Gets the device no.
        /// </summary>
        /// <value>
        /// The device no.
        /// </value>
        public int? DeviceNo { get; init; }
    }
}
