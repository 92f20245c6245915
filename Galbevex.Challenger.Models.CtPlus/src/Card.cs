/*
 * Models a card record with its fields directly on Card, each mapped to a lower-case JSON key,
 * rather than in a nested properties object. The debugger summary joins the description and raw
 * card data.
 */
namespace Galbevex.Challenger.Models.CtPlus
{
    using System;
    using System.Diagnostics;
    using Newtonsoft.Json;

    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class Card
    {
        [JsonProperty("carddesc")]
        public string CardDescription { get; set; }
        [JsonProperty("cardformatid")]
        public int? CardFormatId { get; set; }
        [JsonProperty("cardnumber")]
        public int? CardNumber { get; set; }
        /// <summary>
        /// CardStatus is a byte, so JSON values outside 0 to 255 fail to convert, and an absent key
        /// reads as 0.
        /// </summary>
        [JsonProperty("cardstatus")]
        public byte CardStatus { get; set; }
        [JsonProperty("chunit")]
        public long? ChUnit { get; set; }
        /// <summary>
        /// The three dates are nullable and stay null when absent or null.
        /// </summary>
        [JsonProperty("enddate")]
        public DateTime? EndDate { get; set; }
        [JsonProperty("facilityid")]
        public int FacilityId { get; set; }
        [JsonProperty("lastaccessdatetime")]
        public DateTime? LastAccessDateTime { get; set; }
        [JsonProperty("lastaccessdoorunit")]
        public long? LastAccessDoorUnit { get; set; }
        [JsonProperty("pincode")]
        public string PinCode { get; set; }
        [JsonProperty("printedid")]
        public string PrintedId { get; set; }
        [JsonProperty("rawcarddata")]
        public string RawCardData { get; set; }
        [JsonProperty("sitecode")]
        public int? SiteCode { get; set; }
        [JsonProperty("startdate")]
        public DateTime? StartDate { get; set; }
        [JsonProperty("userid")]
        public int? UserId { get; set; }

        /// <summary>
        /// A card with a null description and null raw data still renders, as Card followed by two
        /// spaces, because interpolation writes null as empty.
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name} {CardDescription} {RawCardData}";
    }
}
