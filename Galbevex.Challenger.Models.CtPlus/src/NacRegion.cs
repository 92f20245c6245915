/*
 * Holds one region record, with NacRegion nesting NacRegionProperties under the JSON key
 * "tc_nacregion". The debugger label pads NacRegionNumber to two digits, so region 5 appears as
 * "NacRegion 05" and region 12 as "NacRegion 12". The properties mix long unit keys, limits, relay
 * numbers, a timezone and flags.
 */
using System.Diagnostics;
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class NacRegion
    {
        [JsonProperty("tc_nacregion")]
        public NacRegionProperties Properties { get; set; }

        private string DebuggerDisplay => $"{this.GetType().Name} {Properties.NacRegionNumber:D2}";
    }

    public class NacRegionProperties
    {
        [JsonProperty("nacregionunit")]
        public long NacRegionUnit { get; set; }

        [JsonProperty("dgpunit")]
        public long DgpUnit { get; set; }

        [JsonProperty("nacregionno")]
        public int NacRegionNumber { get; set; }

        [JsonProperty("nacregiondesc")]
        public string NacRegionDescription { get; set; }

        [JsonProperty("panelregionno")]
        public int? PanelRegionNumber { get; set; }

        /// <summary>
        /// LowLimit and HighLimit are independent nullable ints, and nothing here checks that one
        /// lies below the other.
        /// </summary>
        [JsonProperty("lowlimit")]
        public int? LowLimit { get; set; }

        [JsonProperty("highlimit")]
        public int? HighLimit { get; set; }

        [JsonProperty("belowlowlimitrelay")]
        public int? BelowLowLimitRelay { get; set; }

        [JsonProperty("highlimitrelay")]
        public int? HighLimitRelay { get; set; }

        [JsonProperty("timezone")]
        public int? Timezone { get; set; }

        /// <summary>
        /// The keys "mininumhsu" and "maxinumhsu" must stay exactly as written, since they, not the
        /// C# names, decide which JSON values fill these fields.
        /// </summary>
        [JsonProperty("mininumhsu")]
        public int? MinimumHsu { get; set; }

        [JsonProperty("maxinumhsu")]
        public int? MaximumHsu { get; set; }

        [JsonProperty("hsuwarningtime")]
        public int? HsuWarningTime { get; set; }

        [JsonProperty("hsuwarningrelay")]
        public int? HsuWarningRelay { get; set; }

        [JsonProperty("belowminimumhsurelay")]
        public int? BelowMinimumHsuRelay { get; set; }

        [JsonProperty("maximumhsurelay")]
        public int? MaximumHsuRelay { get; set; }

        [JsonProperty("hsualarmrelay")]
        public int? HsuAlarmRelay { get; set; }

        [JsonProperty("regionflags")]
        public int? RegionFlags { get; set; }

        /// <summary>
        /// Unlike FloorGroupProperties.FacilityId, this is not nullable, so a region without the
        /// key reads as facility 0 and a JSON null fails deserialization.
        /// </summary>
        [JsonProperty("facilityid")]
        public int FacilityId { get; set; }
    }
}
