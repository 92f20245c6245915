/*
 * Models a relay as RelayProperties under tc_relay plus a BaseDevice under tc_basedevice. The
 * properties hold two 64-bit unit values, an inversion flag, an optional timezone number and
 * optional flags.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class Relay
    {
        [JsonProperty(PropertyName = "tc_relay")]
        public RelayProperties Properties { get; set; }
        [JsonProperty(PropertyName = "tc_basedevice")]
        public BaseDevice BaseDevice { get; set; }

        /// <summary>
        /// Pads RelayNo to three digits, so relay 7 shows as "Relay 007" and 120 as "Relay 120".
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name} {Properties.RelayNo:D3}";
    }

    public class RelayProperties
    {
        [JsonProperty(PropertyName = "activateeventflag")]
        public short? ActivateEventFlag { get; set; }
        [JsonProperty(PropertyName = "chunit")]
        public long ChUnit { get; set; }
        [JsonProperty(PropertyName = "deleted")]
        public bool? Deleted { get; set; }
        /// <summary>
        /// Nullable flags like this stay null when the key is absent, unlike Inverted, which falls
        /// back to false.
        /// </summary>
        [JsonProperty(PropertyName = "inhibitduringtimezone")]
        public bool? InhibitDuringTimezone { get; set; }
        [JsonProperty(PropertyName = "inverted")]
        public bool Inverted { get; set; }
        [JsonProperty(PropertyName = "relayno")]
        public int RelayNo { get; set; }
        [JsonProperty(PropertyName = "relayunit")]
        public long RelayUnit { get; set; }
        [JsonProperty(PropertyName = "timezone")]
        public int? Timezone { get; set; }
    }
}
