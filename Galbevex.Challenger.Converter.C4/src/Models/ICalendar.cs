/*
 * A node of the calendar tree that CalendarContainer forms.
 */
using System.Collections.Generic;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Models
{
    internal interface ICalendar
    {
        IEnumerable<CalendarData> GetC4Models();

        ICalendar Create(IEnumerable<CalendarModel> calendars);

        ICalendar Clone();
    }
}
