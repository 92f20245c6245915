/*
 * Models one input as an InputProperties object plus a BaseDevice, both read and written under
 * their C# names. InputProperties maps each lower-case JSON key to a typed property, and the
 * stored format depends on those key strings, not on the C# names, so renaming a property keeps
 * the format while editing a JsonProperty string changes it. Non-nullable fields read as false or
 * 0 when their key is absent and fail deserialization on a JSON null, while the nullable ones keep
 * null apart from a real value.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class Input
    {
        public InputProperties Properties { get; set; }

        public BaseDevice BaseDevice { get; set; }

        /// <summary>
        /// The label pads InputNumber to at least two digits, so input 3 shows as "Input 03"; it
        /// reads through Properties, so that object must be set for the label to show.
        /// </summary>
        private string DebuggerDisplay => $"{this.GetType().Name} {Properties.InputNumber:D2}";
    }

    public class InputProperties
    {
        [JsonProperty("accessalarm6")]
        public bool AccessAlarm6 { get; set; }

        [JsonProperty("accessalarm7")]
        public bool AccessAlarm7 { get; set; }

        [JsonProperty("alarm24hr")]
        public bool Alarm24hr { get; set; }

        [JsonProperty("alarmgroup")]
        public int? AlarmGroup { get; set; }

        [JsonProperty("areano")]
        public int AreaNumber { get; set; }

        [JsonProperty("areatype")]
        public short? AreaType { get; set; }

        [JsonProperty("bypassinstaymode")]
        public bool? BypassInStayMode { get; set; }

        [JsonProperty("camera")]
        public bool Camera { get; set; }

        [JsonProperty("chunit")]
        public long ChUnit { get; set; }

        [JsonProperty("cidcode")]
        public int? CidCode { get; set; }

        [JsonProperty("consolewarning")]
        public bool ConsoleWarning { get; set; }

        [JsonProperty("deleted")]
        public bool? Deleted { get; set; }

        [JsonProperty("eventactivewhenunsealed")]
        public bool EventActiveWhenUnsealed { get; set; }

        [JsonProperty("externalsiren")]
        public bool ExternalSiren { get; set; }

        [JsonProperty("helpnoteid")]
        public int? HelpNoteId { get; set; }

        /// <summary>
        /// Because this is not nullable, an input whose JSON lacks "inputno" reads as 0 and its
        /// debugger label shows "Input 00".
        /// </summary>
        [JsonProperty("inputno")]
        public int InputNumber { get; set; }

        [JsonProperty("inputtype")]
        public short? InputType { get; set; }

        [JsonProperty("inputunit")]
        public long InputUnit { get; set; }

        [JsonProperty("internalsiren")]
        public bool InternalSiren { get; set; }

        [JsonProperty("override24hr")]
        public bool Override24hr { get; set; }

        [JsonProperty("printunseals")]
        public bool PrintUnseals { get; set; }

        [JsonProperty("programmableevent")]
        public short? ProgrammableEvent { get; set; }

        [JsonProperty("secondeventalarm")]
        public bool SecondEventAlarm { get; set; }

        [JsonProperty("secondeventisolate")]
        public bool SecondEventIsolate { get; set; }

        [JsonProperty("secondeventunseal")]
        public bool SecondEventUnseal { get; set; }

        [JsonProperty("secondprogevent")]
        public short? SecondProgEvent { get; set; }

        /// <summary>
        /// Each numbered alarm flag (securealarm2 to 5 and 9 to 11, accessalarm6 and 7) is a
        /// separate boolean bound to its own JSON key, with no array or bit mask joining them.
        /// </summary>
        [JsonProperty("securealarm10")]
        public bool SecureAlarm10 { get; set; }

        [JsonProperty("securealarm11")]
        public bool SecureAlarm11 { get; set; }

        [JsonProperty("securealarm2")]
        public bool SecureAlarm2 { get; set; }

        [JsonProperty("securealarm3")]
        public bool SecureAlarm3 { get; set; }

        [JsonProperty("securealarm4")]
        public bool SecureAlarm4 { get; set; }

        [JsonProperty("securealarm5")]
        public bool SecureAlarm5 { get; set; }

        [JsonProperty("securealarm9")]
        public bool SecureAlarm9 { get; set; }

        [JsonProperty("testtype")]
        public short? TestType { get; set; }

        [JsonProperty("testwithin")]
        public short? TestWithin { get; set; }

        /// <summary>
        /// The v8text fields mix int? and short? types; a value outside -32768 to 32767 fails
        /// deserialization in the short? fields but fits in the int? ones.
        /// </summary>
        [JsonProperty("v8textvar1")]
        public int? V8TextVar1 { get; set; }

        [JsonProperty("v8textvar2")]
        public short? V8TextVar2 { get; set; }

        [JsonProperty("v8textvar3")]
        public short? V8TextVar3 { get; set; }

        [JsonProperty("v8textvar4")]
        public short? V8TextVar4 { get; set; }

        [JsonProperty("v8textword1")]
        public int? V8TextWord1 { get; set; }

        [JsonProperty("v8textword2")]
        public int? V8TextWord2 { get; set; }

        [JsonProperty("v8textword3")]
        public int? V8TextWord3 { get; set; }

        [JsonProperty("v8textword4")]
        public int? V8TextWord4 { get; set; }
    }
}
