/*
 * Pairs a reader's properties with a base device; DoorReaderProperties holds the reader's JSON
 * fields: door and reader unit ids, reader number and device, door side, sixteen LED area slots
 * and option flags. Only DoorUnit, ReaderUnit, ReaderNo and ReaderDevice are non-nullable, so they
 * read 0 when absent and fail on JSON null, while every other field stays null when absent.
 */
using Newtonsoft.Json;
using System;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class DoorReader
    {
        /// <summary>
        /// Neither member has a JsonProperty attribute, so Newtonsoft binds Properties and
        /// BaseDevice by their C# names.
        /// </summary>
        public DoorReaderProperties Properties { get; set; }

        public BaseDevice BaseDevice { get; set; }
    }

    public class DoorReaderProperties
    {
        /// <summary>
        /// Same doorunit key and long type as DoorProperties.DoorUnit.
        /// </summary>
        [JsonProperty("doorunit")]
        public long DoorUnit { get; set; }

        [JsonProperty("readerunit")]
        public long ReaderUnit { get; set; }

        [JsonProperty("readerno")]
        public int ReaderNo { get; set; }

        [JsonProperty("readerdevice")]
        public int ReaderDevice { get; set; }

        [JsonProperty("doorside")]
        public Int16? DoorSide { get; set; }

        /// <summary>
        /// Sixteen numbered slots follow, AreaNoAssignedToLed1 through AreaNoAssignedToLed16, each
        /// an int? under its own key, so a record that lists only slot 3 leaves the other fifteen
        /// null.
        /// </summary>
        [JsonProperty("areanoassignedtoled1")]
        public int? AreaNoAssignedToLed1 { get; set; }

        [JsonProperty("areanoassignedtoled2")]
        public int? AreaNoAssignedToLed2 { get; set; }

        [JsonProperty("areanoassignedtoled3")]
        public int? AreaNoAssignedToLed3 { get; set; }

        [JsonProperty("areanoassignedtoled4")]
        public int? AreaNoAssignedToLed4 { get; set; }

        [JsonProperty("areanoassignedtoled5")]
        public int? AreaNoAssignedToLed5 { get; set; }

        [JsonProperty("areanoassignedtoled6")]
        public int? AreaNoAssignedToLed6 { get; set; }

        [JsonProperty("areanoassignedtoled7")]
        public int? AreaNoAssignedToLed7 { get; set; }

        [JsonProperty("areanoassignedtoled8")]
        public int? AreaNoAssignedToLed8 { get; set; }

        [JsonProperty("areanoassignedtoled9")]
        public int? AreaNoAssignedToLed9 { get; set; }

        [JsonProperty("areanoassignedtoled10")]
        public int? AreaNoAssignedToLed10 { get; set; }

        [JsonProperty("areanoassignedtoled11")]
        public int? AreaNoAssignedToLed11 { get; set; }

        [JsonProperty("areanoassignedtoled12")]
        public int? AreaNoAssignedToLed12 { get; set; }

        [JsonProperty("areanoassignedtoled13")]
        public int? AreaNoAssignedToLed13 { get; set; }

        [JsonProperty("areanoassignedtoled14")]
        public int? AreaNoAssignedToLed14 { get; set; }

        [JsonProperty("areanoassignedtoled15")]
        public int? AreaNoAssignedToLed15 { get; set; }

        [JsonProperty("areanoassignedtoled16")]
        public int? AreaNoAssignedToLed16 { get; set; }

        [JsonProperty("wiegandledoption")]
        public Int16? WiegandLedOption { get; set; }

        /// <summary>
        /// Int16? here but a plain byte under the same key on DoorProperties, so a value of 300
        /// loads into a reader but fails for a door.
        /// </summary>
        [JsonProperty("cardformat")]
        public Int16? CardFormat { get; set; }

        [JsonProperty("pollingenabled")]
        public bool? PollingEnabled { get; set; }

        [JsonProperty("lcdfitted")]
        public bool? LcdFitted { get; set; }

        [JsonProperty("enableegress")]
        public bool? EnableEgress { get; set; }

        [JsonProperty("osdpencrypted")]
        public bool? OsdpEncrypted { get; set; }
    }
}
