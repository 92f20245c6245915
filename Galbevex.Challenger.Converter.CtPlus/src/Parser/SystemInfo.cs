/*
 * Turns a panel's system-information JSON token into the typed model by descending to one nested
 * property and deserializing that property's value.
 */
using System.Linq;
using Newtonsoft.Json;

namespace Galbevex.Challenger.Converter.CtPlus.Parser
{
    internal class SystemInfo
    {
        public static Galbevex.Challenger.Models.CtPlus.SystemInfo Parse(Newtonsoft.Json.Linq.JToken systemInfo)
        {
            // Only the first child is followed at each level, and the casts throw if the tokens
            // reached there are not properties.
            return JsonConvert.DeserializeObject<Galbevex.Challenger.Models.CtPlus.SystemInfo>(((Newtonsoft.Json.Linq.JProperty)((Newtonsoft.Json.Linq.JProperty)systemInfo.First).Value.First!.First!.First).Value.ToString());
        }
    }
}
