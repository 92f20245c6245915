/*
 * Models an alarm group record in two layers: AlarmGroup holds an AlarmGroupProperties object and
 * shows its number in the debugger. The properties class maps each lower-case database field to a
 * typed property through JsonProperty. Most flags are nullable booleans, so a record can leave
 * them unset, while the group number and unit values are non-nullable.
 */
namespace Galbevex.Challenger.Models.CtPlus
{
    using Newtonsoft.Json;
    using System.Diagnostics;

    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class AlarmGroup
    {
        /// <summary>
        /// D2 pads the number to two digits, so group 5 shows as AlarmGroup 05 and group 123 as
        /// AlarmGroup 123. If Properties is null, the debugger shows an evaluation error instead of
        /// this summary.
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name} {Properties.AlarmGroupNumber:D2}";

        /// <summary>
        /// This property has no JsonProperty attribute, so Newtonsoft binds it by its own name,
        /// matching the key case-insensitively. JSON that nests the fields under another key leaves
        /// it null.
        /// </summary>
        public AlarmGroupProperties Properties { get; set; }
    }

    /// <summary>
    /// Each attribute names the JSON key that fills its property, so renaming a property does not
    /// change what is read, but changing a key string does.
    /// </summary>
    public class AlarmGroupProperties
    {
        /// <summary>
        /// The ag flags are bool?, so true, false and an absent or null value stay distinct.
        /// Reading Value on an unset flag throws.
        /// </summary>
        [JsonProperty("agarm")]
        public bool? AgArm { get; set; }
        [JsonProperty("agdisarm")]
        public bool? AgDisarm { get; set; }
        [JsonProperty("agreset")]
        public bool? AgReset { get; set; }
        [JsonProperty("agtime")]
        public bool? AgTime { get; set; }
        [JsonProperty("alarmcontrol")]
        public bool? AlarmControl { get; set; }
        [JsonProperty("almgrpdesc")]
        public string AlarmGroupDescription { get; set; }
        /// <summary>
        /// AlarmGroupNumber, AlarmGroupUnit, AlternateAlarmGroup and ChUnit are non-nullable. A
        /// missing key leaves 0, and an explicit JSON null makes deserialization throw.
        /// </summary>
        [JsonProperty("almgrpno")]
        public int AlarmGroupNumber { get; set; }
        [JsonProperty("almgrpunit")]
        public long AlarmGroupUnit { get; set; }
        [JsonProperty("alternatealmgrp")]
        public int AlternateAlarmGroup { get; set; }
        /// <summary>
        /// AreaNumber is nullable, unlike AreaType, so a group can have no area number, while
        /// AreaType reads as 0 when absent.
        /// </summary>
        [JsonProperty("areano")]
        public int? AreaNumber { get; set; }
        [JsonProperty("areatype")]
        public short AreaType { get; set; }
        [JsonProperty("autoarm")]
        public bool? AutoArm { get; set; }
        [JsonProperty("autoisolate")]
        public bool? AutoIsolate { get; set; }
        [JsonProperty("chunit")]
        public long ChUnit { get; set; }
        [JsonProperty("deadman")]
        public bool? Deadman { get; set; }
        [JsonProperty("deleted")]
        public bool? Deleted { get; set; }
        [JsonProperty("disableautodeisolate")]
        public bool? DisableAutoDeisolate { get; set; }
        [JsonProperty("duress")]
        public bool? Duress { get; set; }
        [JsonProperty("facilityid")]
        public int FacilityId { get; set; }
        [JsonProperty("forcearming")]
        public bool? ForceArming { get; set; }
        /// <summary>
        /// Each menu flag from here to MenuTimeAndDate reads its own key, and a null or absent key
        /// leaves that flag null.
        /// </summary>
        [JsonProperty("menuautomation")]
        public bool? MenuAutomation { get; set; }
        [JsonProperty("menudeisolate")]
        public bool? MenuDeisolate { get; set; }
        [JsonProperty("menudoorliftgroup")]
        public bool? MenuDoorLiftGroup { get; set; }
        [JsonProperty("menuenabledisableservice")]
        public bool? MenuEnableDisableService { get; set; }
        [JsonProperty("menufilecounters")]
        public bool? MenuFileCounters { get; set; }
        [JsonProperty("menuhistory")]
        public bool? MenuHistory { get; set; }
        [JsonProperty("menuholiday")]
        public bool? MenuHolidays { get; set; }
        [JsonProperty("menuinputinalarm")]
        public bool? MenuInputInAlarm { get; set; }
        [JsonProperty("menuinputisolated")]
        public bool? MenuInputIsolated { get; set; }
        [JsonProperty("menuinputsunsealed")]
        public bool? MenuInputsUnsealed { get; set; }
        [JsonProperty("menuinputtext")]
        public bool? MenuInputText { get; set; }
        [JsonProperty("menuinstaller")]
        public bool? MenuInstaller { get; set; }
        [JsonProperty("menuisolate")]
        public bool? MenuIsolate { get; set; }
        [JsonProperty("menuisolatedeisolaterasdgp")]
        public bool? MenuIsolateDeisolateRasDgp { get; set; }
        [JsonProperty("menulockunlockenabledisable")]
        public bool? MenuLockUnlockEnableDisable { get; set; }
        [JsonProperty("menuopendoor")]
        public bool? MenuOpenDoor { get; set; }
        [JsonProperty("menupanelstatus")]
        public bool? MenuPanelStatus { get; set; }
        [JsonProperty("menuprogramusers")]
        public bool? MenuProgramUsers { get; set; }
        [JsonProperty("menuresetcamera")]
        public bool? MenuResetCamera { get; set; }
        [JsonProperty("menuservice")]
        public bool? MenuService { get; set; }
        [JsonProperty("menustartautotest")]
        public bool? MenuStartAutoTest { get; set; }
        [JsonProperty("menutestinput")]
        public bool? MenuTestInput { get; set; }
        [JsonProperty("menutestreports")]
        public bool? MenuTestReports { get; set; }
        [JsonProperty("menutimeanddate")]
        public bool? MenuTimeAndDate { get; set; }
        [JsonProperty("preventarm")]
        public bool? PreventArms { get; set; }
        [JsonProperty("preventforcedisarm")]
        public bool? PreventForceDisarm { get; set; }
        [JsonProperty("prompt")]
        public bool? Prompt { get; set; }
        [JsonProperty("remoteaccess")]
        public bool? RemoteAccess { get; set; }
        [JsonProperty("resetsysalarms")]
        public bool? ResetSystemAlarms { get; set; }
        /// <summary>
        /// SystemFlag is the only plain bool in this class: an absent key reads as false and a JSON
        /// null throws.
        /// </summary>
        [JsonProperty("systemflag")]
        public bool SystemFlag { get; set; }
        /// <summary>
        /// TextWord is filled from the key textword, as AreaProperties.TextWord is.
        /// </summary>
        [JsonProperty("textword")]
        public int? TextWord { get; set; }
        [JsonProperty("timezone")]
        public int? Timezone { get; set; }
        [JsonProperty("useralarmgroup")]
        public bool? UserAlarmGroup { get; set; }
        /// <summary>
        /// UserCat2 through UserCat8 are seven nullable flags, each read from its own key, with
        /// numbering starting at 2.
        /// </summary>
        [JsonProperty("usercat2")]
        public bool? UserCat2 { get; set; }
        [JsonProperty("usercat3")]
        public bool? UserCat3 { get; set; }
        [JsonProperty("usercat4")]
        public bool? UserCat4 { get; set; }
        [JsonProperty("usercat5")]
        public bool? UserCat5 { get; set; }
        [JsonProperty("usercat6")]
        public bool? UserCat6 { get; set; }
        [JsonProperty("usercat7")]
        public bool? UserCat7 { get; set; }
        [JsonProperty("usercat8")]
        public bool? UserCat8 { get; set; }
    }
}
