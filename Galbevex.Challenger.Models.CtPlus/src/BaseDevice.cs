/*
 * Holds the device fields that Area and AutomationZone both embed under tc_basedevice, mapping
 * each lower-case key to a typed property.
 */
namespace Galbevex.Challenger.Models.CtPlus
{
    using Newtonsoft.Json;

    public class BaseDevice
    {
        [JsonProperty("devicedesc")]
        public string DeviceDescription { get; set; }
        [JsonProperty("devicetype")]
        public int DeviceType { get; set; }
        [JsonProperty("deviceunit")]
        public long DeviceUnit { get; set; }
        [JsonProperty("enabled")]
        public bool Enabled { get; set; }
        /// <summary>
        /// EventcatId and VideoGroupUnit are nullable and stay null when absent, while DeviceType
        /// and DeviceUnit default to 0.
        /// </summary>
        [JsonProperty("eventcatid")]
        public int? EventcatId { get; set; }
        [JsonProperty("facilityid")]
        public int FacilityId { get; set; }
        [JsonProperty("firmwareversion")]
        public string FirmwareVersion { get; set; }
        [JsonProperty("videogroupunit")]
        public long? VideoGroupUnit { get; set; }
    }
}
