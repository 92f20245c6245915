/*
 * Holds the three numeric keys of one floor record; none is nullable, so an absent key reads as 0
 * and a JSON null fails deserialization.
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class FloorProperties
    {
        [JsonProperty("floorunit")]
        public long FloorUnit { get; set; }

        [JsonProperty("chunit")]
        public long ChUnit { get; set; }

        [JsonProperty("floorno")]
        public int FloorNumber { get; set; }
    }
}
