/*
 * Holds DgpProperties, a flat set of fields bound to JSON by the lowercase keys in their
 * attributes rather than by their C# names. Only ChUnit, DgpNumber, DgpPolled and DgpUnit are
 * plain value types, so they read 0 or false when absent and fail on JSON null. Every other field
 * is nullable or a string and stays null when absent. Several keys, such as cardpintime,
 * dualcustodytime and modetime, also appear on DoorProperties, where they hold separate values.
 */
using Newtonsoft.Json;
using System;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class DgpProperties
    {
        /// <summary>
        /// Nullable byte: values from 0 to 255 load, a larger number fails conversion, and an
        /// absent key leaves null.
        /// </summary>
        [JsonProperty("alarmprefix")]
        public byte? AlarmPrefix { get; set; }

        [JsonProperty("batterysize")]
        public Int16? BatterySize { get; set; }

        [JsonProperty("bus1baudrate")]
        public Int16? Bus1BaudRate { get; set; }

        /// <summary>
        /// Held as an opaque string, with no length or format check here, and written back as held;
        /// null when absent.
        /// </summary>
        [JsonProperty("bus1encryptionkey")]
        public string Bus1EncryptionKey { get; set; }

        [JsonProperty("bus1format")]
        public Int16? Bus1Format { get; set; }

        /// <summary>
        /// Bus 2 fields use the same types as bus 1: Int16? for baud rate and format, and a string
        /// for the key.
        /// </summary>
        [JsonProperty("bus2baudrate")]
        public Int16? Bus2BaudRate { get; set; }

        [JsonProperty("bus2encryptionkey")]
        public string Bus2EncryptionKey { get; set; }

        [JsonProperty("bus2format")]
        public Int16? Bus2Format { get; set; }

        /// <summary>
        /// Bus2PollDgp and Bus2PollRas are int?, like PollDgp and PollRas below, each under its own
        /// key.
        /// </summary>
        [JsonProperty("bus2polldgp")]
        public int? Bus2PollDgp { get; set; }

        [JsonProperty("bus2pollras")]
        public int? Bus2PollRas { get; set; }

        [JsonProperty("cardoffseta")]
        public int? CardOffsetA { get; set; }

        [JsonProperty("cardoffsetb")]
        public int? CardOffsetB { get; set; }

        [JsonProperty("cardpintime")]
        public int? CardPinTime { get; set; }

        [JsonProperty("chunit")]
        public long ChUnit { get; set; }

        [JsonProperty("deleted")]
        public bool? Deleted { get; set; }

        /// <summary>
        /// A plain int: a missing dgpno leaves 0 rather than null.
        /// </summary>
        [JsonProperty("dgpno")]
        public int DgpNumber { get; set; }

        /// <summary>
        /// A plain bool: an absent key reads as false, which can't be told apart from an explicit
        /// false, and a JSON null fails conversion.
        /// </summary>
        [JsonProperty("dgppolled")]
        public bool DgpPolled { get; set; }

        [JsonProperty("dgptype")]
        public int? DgpType { get; set; }

        /// <summary>
        /// A plain long like ChUnit, defaulting to 0 when absent.
        /// </summary>
        [JsonProperty("dgpunit")]
        public long DgpUnit { get; set; }

        [JsonProperty("dualcustodytime")]
        public int? DualCustodyTime { get; set; }

        [JsonProperty("duressmode")]
        public byte? DuressMode { get; set; }

        [JsonProperty("eolresistor")]
        public Int16? EolResistor { get; set; }

        [JsonProperty("forceddoordebounce")]
        public byte? ForcedDoorDebounce { get; set; }

        [JsonProperty("inputexpandertypes")]
        public Int16? InputExpanderTypes { get; set; }

        [JsonProperty("inputresettimer")]
        public Int16? InputResetTimer { get; set; }

        [JsonProperty("inputtampermonitoring")]
        public bool? InputTamperMonitoring { get; set; }

        [JsonProperty("interlocktimer")]
        public int? InterlockTimer { get; set; }

        [JsonProperty("lockreleasetime")]
        public int? LockReleaseTime { get; set; }

        [JsonProperty("longaccessmotordelay")]
        public int? LongAccessMotorDelay { get; set; }

        [JsonProperty("lowbatteryrelay")]
        public int? LowBatteryRelay { get; set; }

        [JsonProperty("mainsfailrelay")]
        public int? MainsFailRelay { get; set; }

        [JsonProperty("modetime")]
        public int? ModeTime { get; set; }

        [JsonProperty("nacmode")]
        public Int16? NacMode { get; set; }

        [JsonProperty("options")]
        public int? Options { get; set; }

        [JsonProperty("polldgp")]
        public int? PollDgp { get; set; }

        [JsonProperty("pollras")]
        public int? PollRas { get; set; }

        [JsonProperty("rasegress")]
        public int? RasEgress { get; set; }

        [JsonProperty("raslcd")]
        public int? RasLcd { get; set; }

        [JsonProperty("rastoggle")]
        public int? RasToggle { get; set; }

        /// <summary>
        /// Reader1Enabled and Reader2Enabled are nullable, so null stays distinct from false.
        /// </summary>
        [JsonProperty("reader1enabled")]
        public bool? Reader1Enabled { get; set; }

        [JsonProperty("reader2enabled")]
        public bool? Reader2Enabled { get; set; }

        [JsonProperty("regionlimit")]
        public int? RegionLimit { get; set; }

        /// <summary>
        /// Int16?, so any value from -32768 to 32767 loads, and null when absent.
        /// </summary>
        [JsonProperty("relaycontrollerfitted")]
        public Int16? RelayControllerFitted { get; set; }

        [JsonProperty("sirenmode")]
        public byte? SirenMode { get; set; }

        [JsonProperty("sirenmonitor")]
        public bool? SirenMonitor { get; set; }

        /// <summary>
        /// Site codes are strings, so a value such as "007" keeps its leading zeros through a round
        /// trip.
        /// </summary>
        [JsonProperty("sitecodea")]
        public string SiteCodeA { get; set; }

        [JsonProperty("sitecodeb")]
        public string SiteCodeB { get; set; }

        [JsonProperty("startingarea")]
        public int? StartingArea { get; set; }

        [JsonProperty("tamperrelay")]
        public int? TamperRelay { get; set; }

        /// <summary>
        /// Int16? like BatterySize, so a JSON number beyond 32767 fails conversion.
        /// </summary>
        [JsonProperty("transformersize")]
        public Int16? TransformerSize { get; set; }
    }
}
