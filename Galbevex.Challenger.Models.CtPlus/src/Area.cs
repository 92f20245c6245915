/*
 * Models an area record as two nested JSON objects: tc_area fills AreaProperties and tc_basedevice
 * fills the shared BaseDevice type. One Area therefore carries both the area settings and the
 * device fields. The debugger summary reads only the area number.
 */
namespace Galbevex.Challenger.Models.CtPlus
{
    using Newtonsoft.Json;
    using System.Diagnostics;

    /// <summary>
    /// This class represents the data for the Challenger CT+ TC_AREA table records.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class Area
    {
        /// <summary>
        /// D2 turns area 7 into Area 07. The summary needs Properties set, so an Area read without
        /// a tc_area key shows an evaluation error.
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name} {Properties.AreaNumber:D2}";

        [JsonProperty("tc_area")]
        public AreaProperties Properties { get; set; }

        [JsonProperty("tc_basedevice")]
        public BaseDevice BaseDevice { get; set; }
    }

    public class AreaProperties
    {
        /// <summary>
        /// The event and time fields are nullable shorts, so each can be absent or null, and values
        /// outside the short range fail to convert.
        /// </summary>
        [JsonProperty("accessalarmevent")]
        public short? AccessAlarmEvent { get; set; }
        [JsonProperty("accessevent")]
        public short? AccessEvent { get; set; }
        [JsonProperty("accesstime")]
        public short? AccessTime { get; set; }
        /// <summary>
        /// AreaNumber and both unit fields are non-nullable, so an absent key reads as 0 and a JSON
        /// null throws.
        /// </summary>
        [JsonProperty("areano")]
        public int AreaNumber { get; set; }
        [JsonProperty("areaunit")]
        public long AreaUnit { get; set; }
        [JsonProperty("cameraevent")]
        public short? CameraEvent { get; set; }
        [JsonProperty("chunit")]
        public long ChUnit { get; set; }
        [JsonProperty("cidareacode")]
        public int? CidAreaCode { get; set; }
        [JsonProperty("deleted")]
        public bool? Deleted { get; set; }
        [JsonProperty("entryevent")]
        public short? EntryEvent { get; set; }
        [JsonProperty("entrytime")]
        public short? EntryTime { get; set; }
        [JsonProperty("exitevent")]
        public short? ExitEvent { get; set; }
        [JsonProperty("exittime")]
        public short? ExitTime { get; set; }
        [JsonProperty("isolateevent")]
        public short? IsolateEvent { get; set; }
        [JsonProperty("localalarmevent")]
        public short? LocalAlarmEvent { get; set; }
        [JsonProperty("outofhourstz")]
        public short? OutOfHoursTz { get; set; }
        [JsonProperty("perimeterarea")]
        public int? PerimeterArea { get; set; }
        [JsonProperty("prealarmevent")]
        public short? PreAlarmEvent { get; set; }
        [JsonProperty("securealarmevent")]
        public short? SecureAlarmEvent { get; set; }
        [JsonProperty("sirenevent")]
        public short? SirenEvent { get; set; }
        [JsonProperty("textword")]
        public int? TextWord { get; set; }
        [JsonProperty("unsealedevent")]
        public short? UnsealedEvent { get; set; }
        [JsonProperty("warningevent")]
        public short? WarningEvent { get; set; }
    }
}
