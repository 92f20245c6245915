namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Input model incstance
    /// </summary>
    public class InputModel : DeviceModel
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public short? Type { get; set; }

        /// <summary>
        /// Gets or sets the area number.
        /// </summary>
        /// <value>
        /// The area number.
        /// </value>
        public int AreaNumber { get; set; }

        /// <summary>
        /// Gets or sets the area type.
        /// </summary>
        /// <value>
        /// The area type.
        /// </value>
        public short? AreaType { get; set; }
    }
}
