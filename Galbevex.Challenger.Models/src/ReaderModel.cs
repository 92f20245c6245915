namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Reader model instance
    /// </summary>
    public class ReaderModel : DeviceModel
    {
        /// <summary>
        /// Gets or sets the door side.
        /// </summary>
        /// <value>
        /// The door side.
        /// </value>
        public int? DoorSide { get; set; }
    }
}
