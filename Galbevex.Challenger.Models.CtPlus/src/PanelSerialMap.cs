/*
 * Holds one panel's serial details as a flat JSON record. The chunit key is a 64-bit unit value,
 * and both serial numbers and the passcode are carried as plain strings.
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class PanelSerialMap
    {
        [JsonProperty(PropertyName = "chunit")]
        public long ChUnit { get; set; }
        [JsonProperty(PropertyName = "serialnumber")]
        public string SerialNumber { get; set; }
        [JsonProperty(PropertyName = "ultrasyncserial")]
        public string UltraSyncSerial { get; set; }
        [JsonProperty(PropertyName = "ultrasyncpasscode")]
        public string UltraSyncPasscode { get; set; }
        /// <summary>
        /// Both numeric ids are nullable, so a missing or null key leaves them null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "wmsid")]
        public int? WmsId { get; set; }
        [JsonProperty(PropertyName = "wmsfileid")]
        public int? WmsFileId { get; set; }

    }
}
