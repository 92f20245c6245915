/*
 * Pairs an item id with a primary id, plus an optional item type that stays null when the JSON
 * gives none.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class GenericMapping
    {
        [JsonProperty("itemid")]
        public long ItemId { get; set; }

        [JsonProperty("itemtype")]
        public int? ItemType { get; set; }

        [JsonProperty("primaryid")]
        public long PrimaryId { get; set; }

        /// <summary>
        /// The label pads ItemId to at least two digits, so 7 shows as "GenericMapping 07" and 123
        /// as "GenericMapping 123".
        /// </summary>
        private string DebuggerDisplay => $"{this.GetType().Name} {ItemId:D2}";
    }
}
