using System.Collections.Generic;
using Newtonsoft.Json;
using Galbevex.Challenger.Models.C4.Base;

namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// A class that represents calendar data.
    /// </summary>
    public class CalendarData : Identifiable, IContainsProperties
    {
        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>The properties.</value>
        public Dictionary<string, object> Properties { get; set; }


        /// <summary>
        /// When returned from a open protocol file, the ordinal ID of the calendar from challenger database.
        /// </summary>
        /// <value>The ordinal, or zero if unavailable.</value>
        [JsonIgnore]
        public int Number { get; set; }
    }
}
