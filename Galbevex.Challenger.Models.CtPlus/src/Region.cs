/*
 * Models a region as RegionProperties under the tc_region key and a BaseDevice under
 * tc_basedevice, with the region number as its debugger label.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class Region
    {
        [JsonProperty(PropertyName = "tc_region")]
        public RegionProperties Properties { get; set; }
        [JsonProperty(PropertyName = "tc_basedevice")]
        public BaseDevice BaseDevice { get; set; }

        /// <summary>
        /// Pads RegionNumber to two digits, so 3 shows as "Region 03". It needs Properties set.
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name} {Properties.RegionNumber:D2}";
    }

    public class RegionProperties
    {
        [JsonProperty(PropertyName = "regionunit")]
        public long RegionUnit { get; set; }
        [JsonProperty(PropertyName = "chunit")]
        public long ChUnit { get; set; }
        [JsonProperty(PropertyName = "regionno")]
        public int RegionNumber { get; set; }
        [JsonProperty(PropertyName = "facilityid")]
        public int FacilityId { get; set; }
    }
}
