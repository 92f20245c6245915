/*
 * Pairs a door group's properties, read from the tc_doorgroup key, with its list of
 * DoorFloorGroupMap entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public class DoorGroup
    {
        [JsonProperty("tc_doorgroup")]
        public DoorGroupProperties Properties { get; set; }

        private string DebuggerDisplay => $"{this.GetType().Name} {Properties.DoorGroupNumber:D2}";

        /// <summary>
        /// Starts as an empty list so callers can add entries without a null check; by default,
        /// Newtonsoft fills this existing list when the JSON holds the array.
        /// </summary>
        public List<DoorFloorGroupMap> DoorGroupMapping { get; set; } = new List<DoorFloorGroupMap>();
    }
}
