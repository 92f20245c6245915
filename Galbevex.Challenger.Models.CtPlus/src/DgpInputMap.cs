/*
 * Maps one input mapping entry of a Dgp to typed fields: bus, device, door, input number and type,
 * and subaddress. Every field except the unit id and input number may be null.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class DgpInputMap
    {
        [JsonProperty("busno")]
        public short? BusNo { get; set; }

        [JsonProperty("deviceno")]
        public int? DeviceNumber { get; set; }

        [JsonProperty("doorno")]
        public int? DoorNumber { get; set; }

        [JsonProperty("inputmapunit")]
        public long InputMapUnit { get; set; }

        [JsonProperty("inputno")]
        public int InputNumber { get; set; }

        [JsonProperty("inputtype")]
        public short? InputType { get; set; }

        [JsonProperty("subaddress")]
        public int? SubAddress { get; set; }

        /// <summary>
        /// For example, device 5, door 12 and input 7 display as "Device:05, Door:012, Input:0007",
        /// and a null value shows as empty text.
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name} Device:{DeviceNumber:D2}, Door:{DoorNumber:D3}, Input:{InputNumber:D4}";
    }
}
