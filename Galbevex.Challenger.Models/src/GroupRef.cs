namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Group reference model
    /// </summary>
    public class GroupRef : DeviceModel
    {
        /// <summary>
        /// Panel address as the comgination of the panel address and the group falls into a single long
        /// field
        /// </summary>
        /// <value>
        /// The panel address.
        /// </value>
        public long PanelAddress { get; set; }
    }
}
