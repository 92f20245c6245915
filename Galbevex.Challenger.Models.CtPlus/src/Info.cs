/*
 * Carries the application, database and server version strings; the JSON keys contain spaces,
 * which no C# name can, so each needs its JsonProperty.
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class Info
    {
        [JsonProperty("app version")]
        public string AppVersion { get; set; }

        [JsonProperty("db version")]
        public string DbVersion { get; set; }

        [JsonProperty("server version")]
        public string ServerVersion { get; set; }
    }
}
