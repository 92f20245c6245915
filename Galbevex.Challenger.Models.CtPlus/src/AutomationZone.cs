/*
 * Models an automation record as two nested JSON objects: tc_automation fills
 * AutomationZoneProperties and tc_basedevice fills BaseDevice, the same layout Area uses. The
 * debugger summary shows the automation number padded to two digits, for example AutomationZone
 * 04.
 */
namespace Galbevex.Challenger.Models.CtPlus
{
    using System.Diagnostics;
    using Newtonsoft.Json;

    /// <summary>
    /// This class represents the data for the Challenger CT+ TC_AUTOMATION table records.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class AutomationZone
    {
        /// <summary>
        /// Properties must be set for this summary to evaluate, so a record without the
        /// tc_automation key shows an error here instead of a number.
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name} {Properties.AutomationNo:D2}";

        [JsonProperty("tc_automation")]
        public AutomationZoneProperties Properties { get; set; }

        [JsonProperty("tc_basedevice")]
        public BaseDevice BaseDevice { get; set; }
    }

    public class AutomationZoneProperties
    {
        [JsonProperty("activezonetz")]
        public short? ActiveZoneTz { get; set; }
        [JsonProperty("appnumber")]
        public short? AppNumber { get; set; }
        /// <summary>
        /// The enable, control and history flags are plain bools, so absent keys read as false and
        /// a JSON null fails to deserialize.
        /// </summary>
        [JsonProperty("autoeventtriggerinvert")]
        public bool AutoEventTriggerInvert { get; set; }
        [JsonProperty("automationenabled")]
        public bool AutomationEnabled { get; set; }
        [JsonProperty("automationno")]
        public int AutomationNo { get; set; }
        [JsonProperty("automationunit")]
        public long AutomationUnit { get; set; }
        [JsonProperty("autoonlyonfor")]
        public bool AutoOnlyOnFor { get; set; }
        [JsonProperty("autozoneoffcontrol")]
        public bool AutoZoneOffControl { get; set; }
        [JsonProperty("autozoneoncontrol")]
        public bool AutoZoneOnControl { get; set; }
        [JsonProperty("autozonetohistory")]
        public bool AutoZoneToHistory { get; set; }
        [JsonProperty("busnumber")]
        public short? BusNumber { get; set; }
        [JsonProperty("chunit")]
        public long ChUnit { get; set; }
        /// <summary>
        /// This property is spelled deleted in lower case, so callers refer to it as deleted rather
        /// than Deleted.
        /// </summary>
        [JsonProperty("deleted")]
        public bool? deleted { get; set; }
        [JsonProperty("disabletriggertz")]
        public short? DisableTriggerTz { get; set; }
        [JsonProperty("groupnumber")]
        public short? GroupNumber { get; set; }
        [JsonProperty("manualcontrol")]
        public bool ManualControl { get; set; }
        [JsonProperty("outputeventflag")]
        public short? OutputEventFag { get; set; }
        [JsonProperty("protocoltype")]
        public short? ProtocolType { get; set; }
        [JsonProperty("quickcontrol")]
        public bool QuickControl { get; set; }
        /// <summary>
        /// The ramp levels and event flag levels are nullable shorts, so a record can omit them,
        /// and values beyond the short range fail to convert.
        /// </summary>
        [JsonProperty("rampdowntolevel")]
        public short? RampDownToLevel { get; set; }
        [JsonProperty("ramprate")]
        public short? RampRate { get; set; }
        [JsonProperty("rampuptolevel")]
        public short? RampUpToLevel { get; set; }
        /// <summary>
        /// RasNumber and StaOnFor are nullable ints, so they accept values larger than the short
        /// fields around them allow.
        /// </summary>
        [JsonProperty("rasno")]
        public int? RasNumber { get; set; }
        [JsonProperty("reseteventflagatlevel")]
        public short? ResetEventFlagAtLevel { get; set; }
        [JsonProperty("seteventflagatlevel")]
        public short? SetEventFlagAtLevel { get; set; }
        [JsonProperty("stayonfor")]
        public int? StaOnFor { get; set; }
        [JsonProperty("triggereventflag")]
        public short? TriggerEventFlag { get; set; }
    }
}
