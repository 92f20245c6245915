using System.Collections.Generic;

namespace Galbevex.Challenger.Models.C4.Base
{
    /// <inheritdoc />
    /// <summary>
    /// A public abstract class that contains entity data.
    /// </summary>
    public abstract class EntityData : Identifiable, IContainsProperties
    {
        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>The properties.</value>
        public Dictionary<string, object> Properties { get; set; }
    }
}
