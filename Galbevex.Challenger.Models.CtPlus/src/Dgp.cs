/*
 * Holds one Dgp's properties and base device together with its input, relay and device mapping
 * lists, which may be null. Properties and BaseDevice have no JSON attribute, so Newtonsoft
 * matches them by property name. The debugger label shows the Dgp number padded to two digits.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;


namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class Dgp
    {
        public DgpProperties Properties { get; set; }
        public BaseDevice BaseDevice { get; set; }

        [JsonProperty("tc_dgpinputmap")]
        public List<DgpInputMap>? InputMapping { get; set; }

        [JsonProperty("tc_dgprelaymap")]
        public List<DgpRelayMap>? RelayMapping { get; set; }

        [JsonProperty("tc_dgpdevicemap")]
        public List <DgpDeviceMap>? DeviceMapping { get; set; }

        private string DebuggerDisplay => $"{GetType().Name} {Properties.DgpNumber:D2}";
    }
}
