using System.Collections.Generic;

namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// A class that represents a time frame association.
    /// </summary>
    public class TimeFrameData : IContainsProperties, IOwnable
    {
        /// <summary>
        /// Gets or sets the owner id.
        /// </summary>
        /// <value>The owner id.</value>
        public string OwnerId { get; set; }

        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>The properties.</value>
        public Dictionary<string, object> Properties { get; set; }
    }
}
