/*
 * One numbered slot of a calendar, made of a from time, a to time, a set of weekdays and a set of
 * holidays, with a test for whether the slot carries any setting at all.
 */
using System;
using System.Collections.Generic;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// A single time interval model for calendar models
    /// </summary>
    /// <seealso cref="Galbevex.Challenger.Models.CalendarModel" />
    public class TimeInterval
    {
        /// <summary>
        /// Interval number within the calendar
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Gets or sets from.
        /// </summary>
        /// <value>
        /// From.
        /// </value>
        public DateTime From { get; set; }

        /// <summary>
        /// Gets or sets to.
        /// </summary>
        /// <value>
        /// To.
        /// </value>
        public DateTime To { get; set; }

        /// <summary>
        /// Gets or sets the days.
        /// </summary>
        /// <value>
        /// The days.
        /// </value>
        public HashSet<DayOfWeek> Days { get; set; }

        /// <summary>
        /// Gets or sets the holidays.
        /// </summary>
        /// <value>
        /// The holidays.
        /// </value>
        public HashSet<Holiday> Holidays { get; set; }

        /// <summary>
        /// Determines whether this interval is in use.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the interval has a time, days or holidays set; otherwise, <c>false</c>.
        /// </returns>
        public bool InUse()
        {
            // Only the time-of-day parts are compared, so the dates in From and To are ignored.
            // The interval counts as unused only when both times are midnight and both sets are
            // empty; From at 08:00 alone makes it used. Because || short-circuits, Days is read
            // only when both times are midnight and Holidays only when Days is also empty, and in
            // those cases they must be non-null.
            return(
                !(
                    (TimeSpan.Compare(this.From.TimeOfDay, TimeSpan.Zero) == 0) &&
                    (TimeSpan.Compare(this.To.TimeOfDay, TimeSpan.Zero) == 0)
                ) ||
                this.Days.Count != 0 ||
                this.Holidays.Count != 0
                );
        }
    }
}
