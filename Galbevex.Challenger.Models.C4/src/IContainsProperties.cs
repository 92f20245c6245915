using System.Collections.Generic;

namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// A public interface that defines the contract for containing properties.
    /// </summary>
    public interface IContainsProperties
    {
        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>The properties.</value>
        Dictionary<string, object> Properties { get; set; }
    }
}
