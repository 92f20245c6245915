namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Mapping of access points to access groups
    /// </summary>
    public class AccessGroupMapModel
    {
        /// <summary>
        /// Lift or DGP address for this mapping entry
        /// </summary>
        /// <value>
        /// The lift or DGP Address for this mapping entry
        /// </value>
        public long GroupUnit { get; set; }

        /// <summary>
        /// The device address for this mapping entry
        /// </summary>
        /// <value>
        /// The device address for this mapping entry
        /// </value>
        public int Address { get; set; }

        /// <summary>
        /// The calednar address for this mapping entry
        /// </summary>
        /// <value>
        /// The calndar address for this mapping entry
        /// </value>
        public int CalendarAddress { get; set; }
    }
}
