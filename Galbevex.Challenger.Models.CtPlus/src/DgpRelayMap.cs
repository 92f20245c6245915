/*
 * Describes one relay map entry as a JSON record of bus, device, relay, type and sub-address
 * numbers plus a unit id, and labels it in the debugger by its device and relay numbers.
 */
using Newtonsoft.Json;
using System;

namespace Galbevex.Challenger.Models.CtPlus
{
    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class DgpRelayMap
    {
        [JsonProperty("busno")]
        public Int16? BusNo { get; set; }

        [JsonProperty("deviceno")]
        public int? DeviceNumber { get; set; }

        [JsonProperty("relaymapunit")]
        public long RelayMapUnit { get; set; }

        [JsonProperty("relayno")]
        public int RelayNumber { get; set; }

        [JsonProperty("relaytype")]
        public Int16? RelayType { get; set; }

        [JsonProperty("subaddress")]
        public int? SubAddress { get; set; }

        /// <summary>
        /// Pads with zeros, so device 4 and relay 12 show as Device:04, Relay:012, and a null
        /// DeviceNumber prints as nothing.
        /// </summary>
        private string DebuggerDisplay => $"{this.GetType().Name} Device:{DeviceNumber:D2}, Relay:{RelayNumber:D3}";
    }
}
