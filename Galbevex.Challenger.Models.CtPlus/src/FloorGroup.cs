/*
 * Holds a floor group's settings in FloorGroupProperties alongside GenericMapping and
 * DoorFloorGroupMap lists. Only the settings carry JsonProperty keys, so the three outer
 * properties go to and from JSON under their C# names.
 */
using Newtonsoft.Json;
using System.Diagnostics;
using System.Collections.Generic;

namespace Galbevex.Challenger.Models.CtPlus
{
    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class FloorGroup
    {
        public FloorGroupProperties Properties { get; set; }
        public List<GenericMapping> GenericMappings { get; set; }
        /// <summary>
        /// Starts as an empty list, so it is not null on a new object, and Newtonsoft adds
        /// deserialized items to this list. A JSON null here sets it to null, while GenericMappings
        /// has no initializer and stays null when its key is absent.
        /// </summary>
        public List<DoorFloorGroupMap> FloorGroupMappings { get; set; } = new List<DoorFloorGroupMap>();

        private string DebuggerDisplay => $"{this.GetType().Name} {Properties.FloorGroupNumber:D2}";
    }

    public class FloorGroupProperties
    {
        [JsonProperty("flrgrpunit")]
        public long FloorGroupUnit { get; set; }

        [JsonProperty("chunit")]
        public long ChUnit { get; set; }

        [JsonProperty("flrgrpno")]
        public int FloorGroupNumber { get; set; }

        [JsonProperty("flrgrpdesc")]
        public string FloorGroupDescription { get; set; }

        [JsonProperty("systemgenerated")]
        public bool SystemGenerated { get; set; }

        [JsonProperty("facilityid")]
        public int? FacilityId { get; set; }

        [JsonProperty("deleted")]
        public bool? Deleted { get; set; }
    }
}
