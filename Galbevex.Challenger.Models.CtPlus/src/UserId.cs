/*
 * Pairs the int userid key with the 64-bit userno key. The debugger label on User shows
 * UserNumber.
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class UserId
    {
        [JsonProperty(PropertyName = "userid")]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "userno")]
        public long UserNumber { get; set; }
    }
}
