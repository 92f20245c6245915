/*
 * Models an area group: AreaGroup pairs the tc_areagroup properties with a list of AreaGroupMap
 * entries. Each entry names an area and carries its Arm, Disarm, Reset and AreaToTime flags.
 * Entries and group properties both read areagrpunit.
 */
namespace Galbevex.Challenger.Models.CtPlus
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Diagnostics;

    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class AreaGroup
    {
        private string DebuggerDisplay => $"{GetType().Name} {Properties.AreaGroupNumber:D2}";

        [JsonProperty("tc_areagroup")]
        public AreaGroupProperties Properties { get; set; }
        /// <summary>
        /// This property has no JsonProperty attribute and binds by its own name. It starts as an
        /// empty list, so JSON without this key gives an empty list rather than null.
        /// </summary>
        public List<AreaGroupMap> AreaMappings { get; set; } = new List<AreaGroupMap>();
    }

    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class AreaGroupMap
    {
        private string DebuggerDisplay => $"{GetType().Name} {AreaNumber:D2}";

        [JsonProperty("areagrpunit")]
        public long AreaGroupUnit { get; set; }
        [JsonProperty("areano")]
        public int AreaNumber { get; set; }
        /// <summary>
        /// The map flags are plain bools, so a missing key reads as false and a JSON null throws.
        /// </summary>
        [JsonProperty("areatotime")]
        public bool AreaToTime { get; set; }
        [JsonProperty("arm")]
        public bool Arm { get; set; }
        [JsonProperty("disarm")]
        public bool Disarm { get; set; }
        [JsonProperty("resetflag")]
        public bool Reset { get; set; }
    }

    public class AreaGroupProperties
    {
        [JsonProperty("areagrpdesc")]
        public string AreaGroupDescription { get; set; }
        [JsonProperty("areagrpno")]
        public int AreaGroupNumber { get; set; }
        [JsonProperty("areagrpunit")]
        public long AreaGroupUnit { get; set; }
        [JsonProperty("chunit")]
        public long ChUnit { get; set; }
        [JsonProperty("deleted")]
        public bool? Deleted { get; set; }
        [JsonProperty("facilityid")]
        public int FacilityId { get; set; }
    }
}
