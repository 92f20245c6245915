/*
 * Turns calendar models into flat calendar records, one per usable time interval, each with a
 * fresh GUID, the calendar address as Number, and Days, From and To properties. Intervals pass
 * through a chain that keeps those in use, widens zero-length ones by a second, and drops any with
 * neither days nor holidays. CleanUp separately removes intervals that start later than they end,
 * and discards calendars left with none.
 */
using C4Models = Galbevex.Challenger.Models.C4;
using System;
using Galbevex.Challenger.Models;
using System.Collections.Generic;
using System.Linq;

namespace Galbevex.Challenger.Converter.C4.Extensions
{
    public static class CalendarExtensions
    {
        public static IEnumerable<C4Models.CalendarData> ToCalendarData(this CalendarModel calendarModel)
        {
            // A null calendar yields a single null element rather than an empty sequence, so
            // consumers must tolerate null items.
            if (calendarModel == null)
            {
                yield return null;
                yield break;
            }

            // A calendar with no intervals still produces one record with empty Properties, while
            // one whose intervals are all filtered out produces none.
            if (calendarModel.TimeIntervals.Count == 0)
                yield return ToCalendarDataCore(calendarModel);

            foreach (var timeInterval in calendarModel.TimeIntervals.FilterValid())
            {
                var calendarData = ToCalendarDataCore(calendarModel);
                // Times use a 24-hour clock with no leading zero on the hour, for example 8:05:00
                // or 17:30:00.
                calendarData.Properties.Add("Days", timeInterval.ToDays());
                calendarData.Properties.Add("From", timeInterval.From.ToString("H:mm:ss"));
                calendarData.Properties.Add("To", timeInterval.To.ToString("H:mm:ss"));
                yield return calendarData;
            }
        }

        static C4Models.CalendarData ToCalendarDataCore(this CalendarModel calendarModel)
            => new C4Models.CalendarData
            {
                Id = Guid.NewGuid().ToString(),
                Number = calendarModel.Address,
                Properties = new Dictionary<string, object>(),
            };

        static string ToDays(this TimeInterval timeInterval)
        {
            // Days are joined with "|" and "Holiday" is appended when any holiday is set. Holidays
            // alone give just "Holiday", and neither gives an empty string, though FilterInvalid
            // removes such intervals first.
            var value = timeInterval.Days.Count > 0 ? string.Join("|", timeInterval.Days) : string.Empty;
            if (timeInterval.Holidays.Count > 0)
                value = string.IsNullOrWhiteSpace(value) ? "Holiday" : $"{value}|Holiday";
            return value;
        }

        private static IEnumerable<TimeInterval> FilterValid(this IEnumerable<TimeInterval> timeIntervals) =>
            timeIntervals
                .Where(c => c.InUse())
                .TimeCorrection()
                .FilterInvalid();

        private static IEnumerable<TimeInterval> FilterInvalid(this IEnumerable<TimeInterval> timeIntervals)
        {
            bool IsTimeIntervalValid(TimeInterval timeInterval)
                => timeInterval.Days.Count != 0 || timeInterval.Holidays.Count != 0;

            return timeIntervals.Where(IsTimeIntervalValid);
        }

        private static IEnumerable<TimeInterval> TimeCorrection(this IEnumerable<TimeInterval> timeIntervals)
            => timeIntervals.Select(TimeCorrection);

        private static TimeInterval TimeCorrection(TimeInterval timeInterval)
        {
            switch (CompareTime(timeInterval.From, timeInterval.To))
            {
                // Equal times of day, such as 08:00:00 to 08:00:00, become 08:00:00 to 08:00:01 so
                // the interval is not empty.
                case 0:
                {
                    timeInterval.To = timeInterval.To.AddSeconds(1);
                    break;
                }
                case -1:
                {
                    break;
                }
                case 1:
                {
                    break;
                }
            }

            return timeInterval;
        }

        public static IEnumerable<C4Models.CalendarData> TimeCorrection(this IEnumerable<C4Models.CalendarData> calendarDatas)
            => calendarDatas.Select(c => TimeCorrection(c));


        private static C4Models.CalendarData TimeCorrection(this C4Models.CalendarData calendarData)
        {
            return calendarData;
        }

        internal static IEnumerable<CalendarModel> CleanUp(this IEnumerable<CalendarModel> calendarModels)
            => calendarModels
                .Select(c => CleanUp(c))
                .Where(c => c.TimeIntervals.Any());

        internal static CalendarModel CleanUp(this CalendarModel calendarModel)
        {
            // Walks backwards so RemoveAt does not shift indices still to be visited; the list is
            // changed in place and the same instance is returned.
            for (var i = calendarModel.TimeIntervals.Count - 1; i >= 0; i--)
                if (!IsValid(calendarModel.TimeIntervals[i]))
                    calendarModel.TimeIntervals.RemoveAt(i);
            return calendarModel;
        }

        private static bool IsValid(TimeInterval timeInterval)
        {
            return CompareTime(timeInterval.From, timeInterval.To) != 1; //should not be greater than to
        }

        /// <summary>
        /// Compares only the time of day, so the date parts of From and To are ignored; the result
        /// is -1, 0 or 1.
        /// </summary>
        private static int CompareTime(DateTime from, DateTime to)
        {
            return TimeSpan.Compare(@from.TimeOfDay, to.TimeOfDay);
        }
        
    }
}
