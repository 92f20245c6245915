/*
 * Holds system-wide flags and a description. SystemFactory.Create returns one with every member
 * set to a neutral default.
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class SystemInfo
    {
        [JsonProperty(PropertyName = "ignorepanelevents")]
        public bool? IgnorePanelEvents { get; set; }
        [JsonProperty(PropertyName = "systemdesc")]
        public string SystemDescription { get; set; }
        [JsonProperty(PropertyName = "readonlyflag")]
        public bool ReadOnly { get; set; }
        [JsonProperty(PropertyName = "softwaremode")]
        public int? SoftwareMode { get; set; }
    }

    public class SystemFactory
    {
        public static SystemInfo Create()
        {
            // IgnorePanelEvents and SoftwareMode are set explicitly to false and 0 rather than
            // left null, and the description is an empty string rather than null.
            return new SystemInfo
            {
                IgnorePanelEvents = false,
                ReadOnly = false,
                SoftwareMode = 0,
                SystemDescription = string.Empty
            };
        }
    }
}
