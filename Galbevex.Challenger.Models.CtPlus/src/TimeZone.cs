/*
 * Models a time schedule from three parts: general details in GeneralProperties, unit-level
 * details in Properties, and a list of TimezoneInterval slots. None of the three members carries
 * an attribute, so their C# names serve as JSON keys, while the inner classes map lowercase keys.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class TimeZone
    {
        public TimeZoneGeneralProperties GeneralProperties { get; set; }
        public TimeZoneProperties Properties { get; set; }
        public List<TimezoneInterval> Intervals { get; set; }
        /// <summary>
        /// Uses the nullable TimeZoneId, not TimeZoneNumber, so 7 shows as "TimeZone 07" and null
        /// leaves the number blank.
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name} {Properties.TimeZoneId:D2}";
    }

    public class TimeZoneGeneralProperties
    {
        [JsonProperty(PropertyName = "tmzndesc")]
        public string Description { get; set; }
        [JsonProperty(PropertyName = "facilityid")]
        public int FacilityId { get; set; }
        [JsonProperty(PropertyName = "tmzndefaultno")]
        public short? DefaultNumber { get; set; }
        [JsonProperty(PropertyName = "systemflag")]
        public bool SystemFlag { get; set; }
    }

    public class TimeZoneProperties
    {
        [JsonProperty(PropertyName = "chtmznunit")]
        public long TimeZoneUnit { get; set; }
        [JsonProperty(PropertyName = "chtmzndesc")]
        public string ChTimeZoneDesc { get; set; }
        [JsonProperty(PropertyName = "facilityid")]
        public int FacilityId { get; set; }
        /// <summary>
        /// ChUnit is nullable here, unlike in the other models, so a missing chunit key leaves it
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "chunit")]
        public long? ChUnit { get; set; }
        [JsonProperty(PropertyName = "tmznno")]
        public int TimeZoneNumber { get; set; }
        [JsonProperty(PropertyName = "softtmznrelay")]
        public int? SoftTimezoneRelay { get; set; }
        [JsonProperty(PropertyName = "tmznid")]
        public int? TimeZoneId { get; set; }

        /// <summary>
        /// Bound to "ssystemflag", not the "systemflag" key used by TimeZoneGeneralProperties. A
        /// missing key leaves it false.
        /// </summary>
        [JsonProperty(PropertyName = "ssystemflag")]
        public bool SystemFlag { get; set; }
        [JsonProperty(PropertyName = "deleted")]
        public bool? Deleted { get; set; }
    }
}
