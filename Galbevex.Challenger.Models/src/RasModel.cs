namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// RAS model instance
    /// </summary>
    public class RasModel : DeviceModel
    {
        /// <summary>
        /// Parent device of this RAS
        /// </summary>
        /// <value>
        /// The device identifier.
        /// </value>
        public long DeviceId { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is sub device.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is sub device; otherwise, <c>false</c>.
        /// </value>
        public bool SubDevice { get; init; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="RasModel"/> is polled.
        /// </summary>
        /// <value>
        /// <c>true</c> if polled; otherwise, <c>false</c>.
        /// </value>
        public bool Polled { get; init; }
    }
}
