/*
 * Bundles a door's settings, base device and readers, and labels the door in the debugger by its
 * door number.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    /// <summary>
    /// None of these members has a JsonProperty attribute, so Newtonsoft binds them by their C#
    /// names.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public class Door
    {
        public DoorProperties Properties { get; set; }


        public BaseDevice BaseDevice { get; set; }

        public IList<DoorReader> Readers { get; set; }

        /// <summary>
        /// Reads through Properties, so it needs a non-null Properties; door 7 shows as Door 07.
        /// </summary>
        private string DebuggerDisplay => $"{this.GetType().Name} {Properties.DoorNumber:D2}";
    }
}
