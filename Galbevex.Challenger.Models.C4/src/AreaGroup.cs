/*
 * Holds an area group: its address, its mappings to area devices and four independent state flags.
 * GetAllAreaIds reads each mapping's AreaData to list the area identifiers. Nothing here keeps
 * IsArmed and IsDisarmed mutually exclusive.
 */
using System.Collections.Generic;
using System.Linq;

namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// A class that represents area groups.
    /// </summary>
    public class AreaGroup
    {
        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>The address.</value>
        public int Address { get; set; }

        /// <summary>
        /// Gets or sets the areas.
        /// </summary>
        /// <value>The areas.</value>
        public IList<AreaGroupMapping> Areas { get; set; }

        /// <summary>
        /// Gets all area ids.
        /// </summary>
        /// <returns>IEnumerable&lt;System.String&gt;.</returns>
        public IEnumerable<string> GetAllAreaIds()
        {
            // Select is deferred, so the mappings are read when the result is enumerated and later
            // changes to Areas show up. A null Areas throws ArgumentNullException at once. A null
            // AreaData throws NullReferenceException during enumeration. Order and duplicates
            // follow the list: mappings with ids "a", "a" and "b" yield "a", "a", "b".
            return Areas.Select(a => a.AreaData.Id);
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is armed.
        /// </summary>
        /// <value><c>true</c> if this instance is armed; otherwise, <c>false</c>.</value>
        public bool IsArmed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is disarmed.
        /// </summary>
        /// <value><c>true</c> if this instance is disarmed; otherwise, <c>false</c>.</value>
        public bool IsDisarmed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is time.
        /// </summary>
        /// <value><c>true</c> if this instance is time; otherwise, <c>false</c>.</value>
        public bool IsTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is reset.
        /// </summary>
        /// <value><c>true</c> if this instance is reset; otherwise, <c>false</c>.</value>
        public bool IsReset { get; set; }
    }
}
