/*
 * Groups a panel's data into four parts: PanelProperties, a BaseDevice, a PanelNumber and a
 * PanelSerialMap, each read and written under its C# property name. PanelProperties maps each
 * lower-case JSON key to a typed property, and PanelNumber pairs the panelid and chno values.
 * Nullable fields keep null apart from 0 or false, while non-nullable ones default when their key
 * is absent.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class Panel
    {
        /// <summary>
        /// None of the four parts is initialized, so each stays null until it is set or filled from
        /// JSON.
        /// </summary>
        public PanelProperties Properties { get; set; }
        public BaseDevice BaseDevice { get; set; }
        public PanelNumber Number { get; set; }
        public PanelSerialMap SerialMap { get; set; }
    }

    public class PanelProperties
    {
        [JsonProperty("alarmgroup")]
        public int? AlarmGroup { get; set; }

        /// <summary>
        /// Byte fields accept only 0 to 255; a JSON number outside that range fails deserialization
        /// rather than wrapping.
        /// </summary>
        [JsonProperty("alarmprefix")]
        public byte? AlarmPrefix { get; set; }

        [JsonProperty("artime")]
        public int? ARTime { get; set; }

        /// <summary>
        /// AuthenticationType, CommsType, MemoryType and NodeType are non-nullable bytes, so an
        /// absent key gives 0 and a JSON null fails.
        /// </summary>
        [JsonProperty("authenticationtype")]
        public byte AuthenticationType { get; set; }

        [JsonProperty("autosetdatetime")]
        public bool AutoSetDateTime { get; set; }

        [JsonProperty("calloption")]
        public short? CallOption { get; set; }

        [JsonProperty("cardformatid")]
        public int? CardFormatId { get; set; }

        [JsonProperty("cardpintime")]
        public int? CardPinTime { get; set; }

        [JsonProperty("chid")]
        public int ChallengerId { get; set; }

        [JsonProperty("commstype")]
        public byte CommsType { get; set; }

        /// <summary>
        /// CompUnit, ComputerAddress, PanelTimeZone, PanelUnit, SystemId, TimeoutOnAck and the
        /// "chid" value are non-nullable, so a missing key leaves 0 and a JSON null fails
        /// deserialization.
        /// </summary>
        [JsonProperty("compunit")]
        public long CompUnit { get; set; }

        [JsonProperty("computeraddress")]
        public int ComputerAddress { get; set; }

        [JsonProperty("correction")]
        public short? Correction { get; set; }

        [JsonProperty("dualcustodytime")]
        public int? DualCustodyTime { get; set; }

        [JsonProperty("emulation")]
        public bool? Emulation { get; set; }

        [JsonProperty("encryptionkey")]
        public string EncryptionKey { get; set; }

        [JsonProperty("encryptiontype")]
        public byte? EncryptionType { get; set; }

        /// <summary>
        /// StartDay, StartMonth, EndDay and EndMonth are four separate nullable bytes, and nothing
        /// here checks that they form a valid day or month.
        /// </summary>
        [JsonProperty("endday")]
        public byte? EndDay { get; set; }

        [JsonProperty("endmonth")]
        public byte? EndMonth { get; set; }

        [JsonProperty("eolresistor")]
        public short? EolResistor { get; set; }

        [JsonProperty("forceddoordebounce")]
        public byte? ForcedDoorDebounce { get; set; }

        [JsonProperty("inputtampermonitoring")]
        public bool? InputTamperMonitoring { get; set; }

        [JsonProperty("lcdtext")]
        public string LcdText { get; set; }

        [JsonProperty("listenportnum")]
        public int? ListenPortNum { get; set; }

        [JsonProperty("lockreleasetime")]
        public int? LockReleaseTime { get; set; }

        [JsonProperty("lowbatteryrelay")]
        public int? LowBatteryRelay { get; set; }

        [JsonProperty("mainsfailrelay")]
        public int? MainsFailRelay { get; set; }

        [JsonProperty("memorytype")]
        public byte MemoryType { get; set; }

        [JsonProperty("model")]
        public byte? Model { get; set; }

        [JsonProperty("modemconnectiontimeout")]
        public int? ModemConnectionTimeout { get; set; }

        [JsonProperty("modeminitstring")]
        public string ModemInitString { get; set; }

        [JsonProperty("modetime")]
        public int? ModeTime { get; set; }

        [JsonProperty("nodetype")]
        public byte NodeType { get; set; }

        [JsonProperty("numberofcalls")]
        public byte? NumberOfCalls { get; set; }

        [JsonProperty("numberofrings")]
        public byte? NumberOfRings { get; set; }

        /// <summary>
        /// PanelCommAddress, PhoneNumber and PortDevice are free strings with no format enforced by
        /// this class.
        /// </summary>
        [JsonProperty("panelcommaddress")]
        public string PanelCommAddress { get; set; }

        [JsonProperty("paneltimezone")]
        public int PanelTimeZone { get; set; }

        [JsonProperty("panelunit")]
        public long PanelUnit { get; set; }

        [JsonProperty("passwordattempt")]
        public short? PasswordAttempt { get; set; }

        [JsonProperty("phonenumber")]
        public string PhoneNumber { get; set; }

        [JsonProperty("pollinterval")]
        public int? PollInterval { get; set; }

        [JsonProperty("portdevice")]
        public string PortDevice { get; set; }

        [JsonProperty("regionlimit")]
        public int? RegionLimit { get; set; }

        [JsonProperty("relaycontrollerfitted")]
        public short? RelayControllerFitted { get; set; }

        [JsonProperty("retryattempts")]
        public int? RetryAttempts { get; set; }

        [JsonProperty("runtime")]
        public short? RunTime { get; set; }

        [JsonProperty("securitypwd")]
        public string SecurityPwd { get; set; }

        [JsonProperty("sendportnum")]
        public int? SendPortNum { get; set; }

        /// <summary>
        /// Newtonsoft reads an ISO 8601 date string here as a DateTime by default; an absent key or
        /// a JSON null leaves it null.
        /// </summary>
        [JsonProperty("servicedate")]
        public DateTime? ServiceDate { get; set; }

        [JsonProperty("servicetext")]
        public string ServiceText { get; set; }

        [JsonProperty("sirenmonitor")]
        public bool? SirenMonitor { get; set; }

        [JsonProperty("startday")]
        public byte? StartDay { get; set; }

        [JsonProperty("startmonth")]
        public byte? StartMonth { get; set; }

        /// <summary>
        /// AutoSetDateTime, SyncPanelTime and V8Ium are plain bools, so an absent key reads as
        /// false, while Emulation, InputTamperMonitoring and SirenMonitor are bool? and stay null.
        /// </summary>
        [JsonProperty("syncpaneltime")]
        public bool SyncPanelTime { get; set; }

        [JsonProperty("systemid")]
        public int SystemId { get; set; }

        [JsonProperty("tamperrelay")]
        public int? TamperRelay { get; set; }

        [JsonProperty("testfrequency")]
        public byte? TestFrequency { get; set; }

        [JsonProperty("timeoutonack")]
        public int TimeoutOnAck { get; set; }

        [JsonProperty("timesyncinterval")]
        public int? TimeSyncInterval { get; set; }

        [JsonProperty("username")]
        public string UserName { get; set; }

        [JsonProperty("userpassword")]
        public string UserPassword { get; set; }

        [JsonProperty("v8ium")]
        public bool V8Ium { get; set; }

        [JsonProperty("vaultareano")]
        public int? VaultAreaNo { get; set; }

        [JsonProperty("vaultareatype")]
        public short? VaultAreaType { get; set; }
    }

    /// <summary>
    /// Pairs the panelid and chno keys as two non-nullable ints, so an absent key reads as 0.
    /// </summary>
    public class PanelNumber
    {
        [JsonProperty("panelid")]
        public int PanelId { get; set; }

        [JsonProperty("chno")]
        public int ChNo { get; set; }
    }
}
