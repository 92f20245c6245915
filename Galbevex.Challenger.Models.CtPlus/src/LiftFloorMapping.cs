/*
 * Holds one row pairing a lift unit and floor number with optional bus, device, sub-address, map
 * type and description values. FloorNo and LiftUnit are the two non-nullable fields, so they read
 * as 0 when absent.
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class LiftFloorMapping
    {
        [JsonProperty("busno")]
        public short? BusNo { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("deviceno")]
        public int? DeviceNo { get; set; }

        [JsonProperty("floorno")]
        public int FloorNo { get; set; }

        [JsonProperty("liftunit")]
        public long LiftUnit { get; set; }

        [JsonProperty("maptype")]
        public short? MapType { get; set; }

        [JsonProperty("subaddress")]
        public int? SubAddress { get; set; }
    }
}
