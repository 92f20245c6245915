/*
 * Describes one slot of a time schedule: a start and end time, a flag for each weekday and for
 * eight holiday types, and a last-modified stamp. Its Id uses the same tmznid key as
 * TimeZoneProperties.TimeZoneId.
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class TimezoneInterval
    {
        [JsonProperty(PropertyName = "tmznid")]
        public int Id { get; set; }
        /// <summary>
        /// A byte, so slot numbers must fit 0 to 255.
        /// </summary>
        [JsonProperty(PropertyName = "slotno")]
        public byte SlotNo { get; set; }
        /// <summary>
        /// BeginTime and EndTime are non-nullable, so a missing key gives DateTime.MinValue and a
        /// JSON null cannot be read into them.
        /// </summary>
        [JsonProperty(PropertyName = "begintime")]
        public System.DateTime BeginTime { get; set; }
        [JsonProperty(PropertyName = "endtime")]
        public System.DateTime EndTime { get; set; }
        /// <summary>
        /// Each day and holiday flag is a plain bool, so any flag absent from the JSON counts as
        /// false.
        /// </summary>
        [JsonProperty(PropertyName = "tmznsunday")]
        public bool Sunday { get; set; }
        [JsonProperty(PropertyName = "tmznmonday")]
        public bool Monday { get; set; }
        [JsonProperty(PropertyName = "tmzntuesday")]
        public bool Tuesday { get; set; }
        [JsonProperty(PropertyName = "tmznwednesday")]
        public bool Wednesday { get; set; }
        [JsonProperty(PropertyName = "tmznthursday")]
        public bool Thursday { get; set; }
        [JsonProperty(PropertyName = "tmznfriday")]
        public bool Friday { get; set; }
        [JsonProperty(PropertyName = "tmznsaturday")]
        public bool Saturday { get; set; }
        [JsonProperty(PropertyName = "tmznholiday1")]
        public bool Holiday1 { get; set; }
        [JsonProperty(PropertyName = "tmznholiday2")]
        public bool Holiday2 { get; set; }
        [JsonProperty(PropertyName = "tmznholiday3")]
        public bool Holiday3 { get; set; }
        [JsonProperty(PropertyName = "tmznholiday4")]
        public bool Holiday4 { get; set; }
        [JsonProperty(PropertyName = "tmznholiday5")]
        public bool Holiday5 { get; set; }
        [JsonProperty(PropertyName = "tmznholiday6")]
        public bool Holiday6 { get; set; }
        [JsonProperty(PropertyName = "tmznholiday7")]
        public bool Holiday7 { get; set; }
        [JsonProperty(PropertyName = "tmznholiday8")]
        public bool Holiday8 { get; set; }
        /// <summary>
        /// The only nullable date here, so an absent key leaves it null.
        /// </summary>
        [JsonProperty(PropertyName = "lastmodified")]
        public System.DateTime? LastModified { get; set; }
    }
}
