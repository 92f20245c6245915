/*
 * Holds one group's access levels and calendars, identified by its address and panel number.
 */
using System.Collections.Generic;

namespace Galbevex.Challenger.Models.C4
{
    public class AccessLevelContainer
    {
        public int Address { get; set; }
        public long PanelNumber { get; set; }
        public IEnumerable<AccessLevelData> AccessLevels { get; set; }
        public IEnumerable<CalendarData> Calendars { get; set; }
    }

   
}
