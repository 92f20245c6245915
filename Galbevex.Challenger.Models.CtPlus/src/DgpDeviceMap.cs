/*
 * Maps one device mapping entry of a Dgp: its own unit id, the owning Dgp unit and an optional
 * device number. The debugger label shows DeviceMapUnit padded to two digits.
 */
using System.Diagnostics;
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class DgpDeviceMap
    {
        [JsonProperty("devicemapunit")]
        public long DeviceMapUnit { get; set; }

        [JsonProperty("dgpunit")]
        public long DgpUnit { get; set; }

        [JsonProperty("device")]
        public int? Device { get; set; }
        
        private string DebuggerDisplay => $"{GetType().Name} MappedDevice:{DeviceMapUnit:D2}";
    }
}
