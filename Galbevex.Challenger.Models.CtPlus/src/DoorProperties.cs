/*
 * Holds one door's settings as a flat set of fields, each bound to JSON by the lowercase key in
 * its attribute rather than by its C# name. Non-nullable fields, such as the door number, the
 * option bytes and a few timers, read 0 when their key is absent, and Newtonsoft fails on a JSON
 * null for them. Nullable fields stay null when absent. Door pairs an instance with a device and
 * readers, and its debugger label reads DoorNumber from here.
 */
using Newtonsoft.Json;
using System;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class DoorProperties
    {

        /// <summary>
        /// A plain int: an absent key leaves 0, which can't later be told apart from an explicit 0,
        /// and a JSON null fails conversion.
        /// </summary>
        [JsonProperty("accesstime")]
        public int AccessTime { get; set; }

        [JsonProperty("alarmcontroloptions2")]
        public int? AlarmControlOptions2 { get; set; }

        [JsonProperty("alarmgroup")]
        public int? AlarmGroup { get; set; }

        /// <summary>
        /// Nullable byte: values from 0 to 255 load, null stays null, and a number out of range
        /// such as 300 fails conversion rather than wrapping.
        /// </summary>
        [JsonProperty("alarmoption")]
        public byte? AlarmOption { get; set; }

        /// <summary>
        /// Three-state flag: null (key absent or JSON null) stays distinct from false, and default
        /// serializer settings write it back as JSON null.
        /// </summary>
        [JsonProperty("allowoutreaderaccesswhentzinvalid")]
        public bool? AllowOutReaderAccessWhenTzInvalid { get; set; }

        /// <summary>
        /// Unlike AlarmOption, this byte is not nullable, so an absent key reads as 0, and values
        /// above 255 still fail.
        /// </summary>
        [JsonProperty("antipassbackoption")]
        public byte AntiPassbackOption { get; set; }

        [JsonProperty("antipassbacktime")]
        public int AntiPassbackTime { get; set; }

        [JsonProperty("authoriseras")]
        public int? AuthoriseRas { get; set; }

        [JsonProperty("c10dooroutreader")]
        public int? C10DoorOutReader { get; set; }

        [JsonProperty("cancelshuntwhendoorsecure")]
        public bool? CancelShuntWhenDoorSecure { get; set; }

        /// <summary>
        /// A byte here, but Int16? under the same cardformat key on DoorReaderProperties, so a
        /// reader can hold null or values above 255 that a door cannot.
        /// </summary>
        [JsonProperty("cardformat")]
        public byte CardFormat { get; set; }

        [JsonProperty("cardpininreader")]
        public bool? CardPinInReader { get; set; }

        [JsonProperty("cardpinoutreader")]
        public bool? CardPinOutReader { get; set; }

        [JsonProperty("cardpintime")]
        public int? CardPinTime { get; set; }

        /// <summary>
        /// The chunit key also appears on DoorGroupProperties and DgpProperties, each time as a
        /// non-nullable long that defaults to 0.
        /// </summary>
        [JsonProperty("chunit")]
        public long ChUnit { get; set; }

        /// <summary>
        /// Nullable, so a test such as Deleted == true counts both false and null as not deleted.
        /// </summary>
        [JsonProperty("deleted")]
        public bool? Deleted { get; set; }

        [JsonProperty("disableduress")]
        public bool? DisabledDuress { get; set; }

        [JsonProperty("disablepininreader")]
        public bool? DisablePinInReader { get; set; }

        [JsonProperty("disablepinoutreader")]
        public bool? DisablePinOutReader { get; set; }

        /// <summary>
        /// Int16? limits values to -32768 through 32767, and a JSON number beyond that fails
        /// conversion.
        /// </summary>
        [JsonProperty("dooreventflag")]
        public Int16? DoorEventFlag { get; set; }

        [JsonProperty("doorinput")]
        public int? DoorInput { get; set; }

        [JsonProperty("doorinput2")]
        public int? DoorInput2 { get; set; }

        /// <summary>
        /// Nothing enforces that the key is present: a missing doorno leaves 0, which Door's
        /// debugger label shows as 00.
        /// </summary>
        [JsonProperty("doorno")]
        public int DoorNumber { get; set; }

        [JsonProperty("doortype")]
        public Int16? DoorType { get; set; }

        /// <summary>
        /// DoorReaderProperties has a field under the same doorunit key with the same long type.
        /// </summary>
        [JsonProperty("doorunit")]
        public long DoorUnit { get; set; }

        [JsonProperty("dotlinput")]
        public int? DotlInput { get; set; }

        [JsonProperty("dotlrelay")]
        public int? DotlRelay { get; set; }

        [JsonProperty("dualcustodybothusers")]
        public bool? DualCustodyBothUsers { get; set; }

        /// <summary>
        /// Binding follows only the dualcustodyinreader key, so renaming the C# property leaves the
        /// JSON unchanged.
        /// </summary>
        [JsonProperty("dualcustodyinreader")]
        public bool? DualCustodyInReader { get; set; }

        [JsonProperty("dualcustodyoutreader")]
        public bool? DualCustodyOutReader { get; set; }

        /// <summary>
        /// DgpProperties has its own int? under the same dualcustodytime key; the two are stored
        /// apart and nothing here keeps them equal.
        /// </summary>
        [JsonProperty("dualcustodytime")]
        public int? DualCustodyTime { get; set; }

        [JsonProperty("egressinhibitinreader")]
        public bool? EgressInhibitInReader { get; set; }

        [JsonProperty("egressinhibitoutreader")]
        public bool? EgressInhibitOutReader { get; set; }

        [JsonProperty("egressinput")]
        public int? EgressInput { get; set; }

        /// <summary>
        /// A non-nullable byte, like AntiPassbackOption, CardFormat, LedOption and ShuntOption: an
        /// absent key means 0, and the range is 0 to 255.
        /// </summary>
        [JsonProperty("egressoption")]
        public byte EgressOption { get; set; }

        [JsonProperty("egresstimezone")]
        public int? EgressTimezone { get; set; }

        /// <summary>
        /// Besides DoorNumber, AccessTime, AntiPassbackTime, ExtendedAccessTime, ExtendedShuntTime,
        /// ShuntTime and WarningTime are the only plain int fields here; the other time fields are
        /// int?.
        /// </summary>
        [JsonProperty("extendedaccesstime")]
        public int ExtendedAccessTime { get; set; }

        [JsonProperty("extendedshunttime")]
        public int ExtendedShuntTime { get; set; }

        /// <summary>
        /// Three numbered slots, each nullable and bound by its own key, so setting one leaves the
        /// other two null.
        /// </summary>
        [JsonProperty("externalinterlockinput1")]
        public int? ExternalInterlockInput1 { get; set; }

        [JsonProperty("externalinterlockinput2")]
        public int? ExternalInterlockInput2 { get; set; }

        [JsonProperty("externalinterlockinput3")]
        public int? ExternalInterlockInput3 { get; set; }

        [JsonProperty("faultedrelay")]
        public int? FaultedRelay { get; set; }

        [JsonProperty("forcedrelay")]
        public int? ForcedRelay { get; set; }

        [JsonProperty("holddoorunlocked")]
        public bool? HoldDoorUnlocked { get; set; }

        [JsonProperty("holddoorunlockeduntildooropens")]
        public bool? HoldDoorUnlockedUntilDoorOpens { get; set; }

        [JsonProperty("indisableonboardegress")]
        public bool? InDisableOnboardEgress { get; set; }

        [JsonProperty("inhibitdoorinreader")]
        public bool? InhibitDoorInReader { get; set; }

        [JsonProperty("inhibitdooroutreader")]
        public bool? InhibitDoorOutReader { get; set; }

        [JsonProperty("inhibitoffsiteinreader")]
        public bool? InhibitOffsiteInReader { get; set; }

        [JsonProperty("inhibitoffsiteoutreader")]
        public bool? InhibitOffsiteOutReader { get; set; }

        [JsonProperty("inhibitoverride")]
        public bool? InhibitOverride { get; set; }

        [JsonProperty("inregion")]
        public int? InRegion { get; set; }

        [JsonProperty("interlockinputs")]
        public int? InterlockInputs { get; set; }

        [JsonProperty("ledoption")]
        public byte LedOption { get; set; }

        [JsonProperty("localinterlocks")]
        public int? LocalInterlocks { get; set; }

        /// <summary>
        /// LockRelay and LockRelay2 are separate nullable ints, and nothing here ties either one to
        /// UseTwoRelays.
        /// </summary>
        [JsonProperty("lockrelay")]
        public int? LockRelay { get; set; }

        [JsonProperty("lockrelay2")]
        public int? LockRelay2 { get; set; }

        [JsonProperty("locktype")]
        public Int16? LockType { get; set; }

        [JsonProperty("lowsecuritytimezone")]
        public int? LowSecurityTimezone { get; set; }

        [JsonProperty("mapunsecuredtounlocked")]
        public bool? MapUnsecuredToUnlocked { get; set; }

        /// <summary>
        /// Same modetime key and int? type as DgpProperties.ModeTime, but the two values are held
        /// separately.
        /// </summary>
        [JsonProperty("modetime")]
        public int? ModeTime { get; set; }

        [JsonProperty("monitor2nddoorinput")]
        public bool? MonitorSecondDoorInput { get; set; }

        [JsonProperty("outalarmoption")]
        public byte? OutAlarmOption { get; set; }

        [JsonProperty("outdisableonboardegress")]
        public bool? OutDisableOnboardEgress { get; set; }

        [JsonProperty("outregion")]
        public int? OutRegion { get; set; }

        [JsonProperty("overridetimezone")]
        public int? OverrideTimezone { get; set; }

        [JsonProperty("overridetzcontrolsdoorareas")]
        public bool? OverrideTzControlsDoorAreas { get; set; }

        [JsonProperty("overridetzcontrolsdooroutareas")]
        public bool? OverrideTzControlsDoorOutAreas { get; set; }

        [JsonProperty("overridetzid")]
        public int? OverrideTzId { get; set; }

        [JsonProperty("postlocktime")]
        public int? PostLockTime { get; set; }

        [JsonProperty("prelocktime")]
        public int? PreLockTime { get; set; }

        [JsonProperty("pulsedrelay")]
        public bool? PulsedRelay { get; set; }

        /// <summary>
        /// Int16? with no range check, so any value from -32768 to 32767 loads, not only 0 to 100.
        /// </summary>
        [JsonProperty("randomeventpercentage")]
        public Int16? RandomEventPercentage { get; set; }

        [JsonProperty("randompercentagelockouttime")]
        public int? RandomPercentageLockoutTime { get; set; }

        [JsonProperty("reportdotl")]
        public bool? ReportDotl { get; set; }

        [JsonProperty("reportegress")]
        public bool? ReportEgress { get; set; }

        [JsonProperty("reportforceddoor")]
        public bool? ReportForcedDoor { get; set; }

        [JsonProperty("reportopenclose")]
        public bool? ReportOpenClose { get; set; }

        [JsonProperty("reportunsecured")]
        public bool? ReportUnsecured { get; set; }

        [JsonProperty("rollerdowntime")]
        public int? RollerDowntime { get; set; }

        [JsonProperty("rolleruptime")]
        public int? RollerUptime { get; set; }

        [JsonProperty("shuntinputs")]
        public int? ShuntInputs { get; set; }

        /// <summary>
        /// ShuntOption is a plain byte while ShuntInputs above is int?, so only the inputs can be
        /// null.
        /// </summary>
        [JsonProperty("shuntoption")]
        public byte ShuntOption { get; set; }

        [JsonProperty("shunttime")]
        public int ShuntTime { get; set; }

        [JsonProperty("shuntunitdoorcloses")]
        public bool? ShuntUnitDoorCloses { get; set; }

        [JsonProperty("timeattendancereader")]
        public bool? TimeAttendanceReader { get; set; }

        [JsonProperty("triggerduration")]
        public int? TriggerDuration { get; set; }

        [JsonProperty("twobadgeunlock")]
        public bool? TwoBadgeUnlock { get; set; }

        [JsonProperty("usetworelays")]
        public bool? UseTwoRelays { get; set; }

        [JsonProperty("warningrelay")]
        public int? WarningRelay { get; set; }

        /// <summary>
        /// The last of the plain int timers: an absent key reads as 0, and a JSON null fails
        /// conversion.
        /// </summary>
        [JsonProperty("warningtime")]
        public int WarningTime { get; set; }
    }
}
