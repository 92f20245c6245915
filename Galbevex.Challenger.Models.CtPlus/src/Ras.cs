/*
 * Models a keypad or reader in two parts: RasProperties, a flat record whose keys are fixed by
 * JsonProperty attributes, and a BaseDevice. Ras itself carries no attributes, so its two members
 * are read and written under the C# names "Properties" and "BaseDevice". Region and Relay differ
 * here, because they wrap the same parts under tc_ keys. A debugger label built from the RAS
 * number makes lists of these easy to scan.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class Ras
    {
        public RasProperties Properties { get; set; }
        public BaseDevice BaseDevice { get; set; }

        /// <summary>
        /// Shows the type name and RasNumber padded to two digits, so RasNumber 5 gives "Ras 05"
        /// and 12 gives "Ras 12". It reads Properties, so an instance without Properties shows an
        /// evaluation error in the debugger instead.
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name} {Properties.RasNumber:D2}";
    }

    public class RasProperties
    {
        [JsonProperty(PropertyName = "alarmgroup")]
        public int? AlarmGroup { get; set; }
        [JsonProperty(PropertyName = "aperioeac")]
        public int? AperioEac { get; set; }
        /// <summary>
        /// Sixteen LED area slots follow, each nullable so an absent key stays null. They are
        /// declared in string order (1, 10 to 16, then 2 to 9). That order affects only the order
        /// Newtonsoft writes the keys, not how they bind.
        /// </summary>
        [JsonProperty(PropertyName = "areanoassignedtoled1")]
        public int? AreaNoAssignedToLed1 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled10")]
        public int? AreaNoAssignedToLed10 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled11")]
        public int? AreaNoAssignedToLed11 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled12")]
        public int? AreaNoAssignedToLed12 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled13")]
        public int? AreaNoAssignedToLed13 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled14")]
        public int? AreaNoAssignedToLed14 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled15")]
        public int? AreaNoAssignedToLed15 { get; set; }
        /// <summary>
        /// Only this key is capitalised. Newtonsoft's default reading matches names regardless of
        /// case, but output writes the key exactly as spelled here.
        /// </summary>
        [JsonProperty(PropertyName = "AreaNoAssignedToLed16")]
        public int? AreaNoAssignedToLed16 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled2")]
        public int? AreaNoAssignedToLed2 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled3")]
        public int? AreaNoAssignedToLed3 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled4")]
        public int? AreaNoAssignedToLed4 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled5")]
        public int? AreaNoAssignedToLed5 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled6")]
        public int? AreaNoAssignedToLed6 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled7")]
        public int? AreaNoAssignedToLed7 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled8")]
        public int? AreaNoAssignedToLed8 { get; set; }
        [JsonProperty(PropertyName = "areanoassignedtoled9")]
        public int? AreaNoAssignedToLed9 { get; set; }
        /// <summary>
        /// Plain bool options such as this default to false when the key is missing, while the
        /// bool? members below can also hold null.
        /// </summary>
        [JsonProperty(PropertyName = "armdisarmonekey")]
        public bool ArmDisarmOneKey { get; set; }
        [JsonProperty(PropertyName = "cardalwaysdisarm")]
        public bool CardAlwaysDisarm { get; set; }
        [JsonProperty(PropertyName = "cardarm3badge")]
        public bool CardArm3Badge { get; set; }
        [JsonProperty(PropertyName = "cardautodisarm")]
        public bool CardAutoDisarm { get; set; }
        /// <summary>
        /// chunit and rasunit are 64-bit values, separate from the int rasno that the debugger
        /// label prints.
        /// </summary>
        [JsonProperty(PropertyName = "chunit")]
        public long ChUnit { get; set; }
        [JsonProperty(PropertyName = "codeandcard")]
        public bool CodeAndCard { get; set; }
        [JsonProperty(PropertyName = "consolewarningonentryexit")]
        public bool? ConsoleWarningOnEntryExit { get; set; }
        [JsonProperty(PropertyName = "deleted")]
        public bool? Deleted { get; set; }
        [JsonProperty(PropertyName = "displayshunt")]
        public bool DisplayShunt { get; set; }
        /// <summary>
        /// DoorEvent and DoorEventFlag2 are 16-bit, so JSON values must fit -32768 to 32767.
        /// </summary>
        [JsonProperty(PropertyName = "doorevent")]
        public short? DoorEvent { get; set; }
        [JsonProperty(PropertyName = "dooreventallcodes")]
        public bool DoorEventAllCodes { get; set; }
        [JsonProperty(PropertyName = "dooreventflag2")]
        public short? DoorEventFlag2 { get; set; }
        [JsonProperty(PropertyName = "enteropendooronly")]
        public bool EnterOpenDoorOnly { get; set; }
        [JsonProperty(PropertyName = "lcdras")]
        public bool LcdRas { get; set; }
        [JsonProperty(PropertyName = "menualarmgroup")]
        public int? MenuAlarmGroup { get; set; }
        [JsonProperty(PropertyName = "onoffkeypad")]
        public bool OnOffKeypad { get; set; }
        /// <summary>
        /// Non-nullable, so a missing rasno reads as 0 and the debugger label shows "Ras 00".
        /// </summary>
        [JsonProperty(PropertyName = "rasno")]
        public int RasNumber { get; set; }
        [JsonProperty(PropertyName = "rasoutput")]
        public int? RasOutput { get; set; }
        [JsonProperty(PropertyName = "raspolled")]
        public bool RasPolled { get; set; }
        [JsonProperty(PropertyName = "rastype")]
        public int? RasType { get; set; }
        [JsonProperty(PropertyName = "rasunit")]
        public long RasUnit { get; set; }
        [JsonProperty(PropertyName = "restrictifareasecured")]
        public bool RestrictIfAreaSecured { get; set; }
        [JsonProperty(PropertyName = "restrictusercat")]
        public bool RestrictUserCat { get; set; }
        [JsonProperty(PropertyName = "triggerduration")]
        public int? TriggerDuration { get; set; }
    }
}
