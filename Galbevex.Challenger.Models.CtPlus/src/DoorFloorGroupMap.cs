/*
 * Links a group unit to one item number and a time zone value as a JSON record, labelled in the
 * debugger by item number.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public class DoorFloorGroupMap
    {
        [JsonProperty("groupunit")]
        public long GroupUnit { get; set; }

        [JsonProperty("itemno")]
        public int ItemNumber { get; set; }

        [JsonProperty("timezone")]
        public int Timezone { get; set; }

        /// <summary>
        /// D2 pads the number, so item 3 shows as DoorFloorGroupMap 03.
        /// </summary>
        private string DebuggerDisplay => $"{this.GetType().Name} {ItemNumber:D2}";
    }
}
