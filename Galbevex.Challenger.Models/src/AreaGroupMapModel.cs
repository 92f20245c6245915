namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Individual area group map entry
    /// </summary>
    /// <remarks>
    /// Individual bool assignments, use the AreaGroupTypes enumeration to determine
    /// which of these bools to use.  Only enabled bools are to be used
    /// </remarks>
    public class AreaGroupMapModel
    {
        /// <summary>
        /// Number for the area to assign to the area group
        /// </summary>
        /// <value>
        /// The area number to assign
        /// </value>
        public int AreaNumber { get; set; }

        /// <summary>
        /// Applies to arm
        /// </summary>
        /// <value>
        /// Arm flag
        /// </value>
        public bool Arm { get; set; }

        /// <summary>
        /// Applies to Disarm
        /// </summary>
        /// <value>
        /// Disarm flag
        /// </value>
        public bool Disarm { get; set; }

        /// <summary>
        /// Applies to Reset
        /// </summary>
        /// <value>
        /// Reset flag
        /// </value>
        public bool Reset { get; set; }

        /// <summary>
        /// Applies to Time
        /// </summary>
        /// <value>
        /// Time flag
        /// </value>
        public bool Time { get; set; }
    }
}
