/*
 * Holds a door group's JSON fields: unit ids, number, description, facility and flags.
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class DoorGroupProperties
    {
        [JsonProperty("drgrpunit")]
        public long DoorGroupUnit { get; set; }

        [JsonProperty("chunit")]
        public long ChUnit { get; set; }

        [JsonProperty("drgrpno")]
        public int DoorGroupNumber { get; set; }

        [JsonProperty("drgrpdesc")]
        public string DoorGroupDescription { get; set; }

        /// <summary>
        /// SystemGenerated is a plain bool, so it reads false when absent, while Deleted below is
        /// nullable and keeps absent apart from false.
        /// </summary>
        [JsonProperty("systemgenerated")]
        public bool SystemGenerated { get; set; }

        [JsonProperty("facilityid")]
        public int FacilityId { get; set; }

        [JsonProperty("deleted")]
        public bool? Deleted { get; set; }
    }
}
