using System.Collections.Generic;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Door model instance
    /// </summary>
    public class DoorModel : DeviceModel
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public DoorType Type { get; set; }

        /// <summary>
        /// Readers assigned to this door
        /// </summary>
        /// <value>
        /// The readers.
        /// </value>
        public IDictionary<int, ReaderModel> Readers { get; set; }
    }
}
