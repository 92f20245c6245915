/*
 * Calendar device that holds its time intervals, tells whether its own address lies in the
 * hard-coded calendar blocks, and shows a two-digit address in the debugger.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Calendar model containing the calendar details
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class CalendarModel : DeviceModel
    {
        /// <summary>
        /// Any time intervals assigned to this calendar
        /// </summary>
        /// <value>
        /// Time intervals
        /// </value>
        public IList<TimeInterval> TimeIntervals { get; set; }

        /// <summary>
        /// Is this a hard coded calendar
        /// </summary>
        /// <returns>
        /// true if address falls in the hard code calendar range
        /// </returns>
        public bool IsHard()
        {
            // Two inclusive blocks count as hard, 1 to 24 and 42 to 63, so address 24 gives true,
            // 25 to 41 give false and 50 gives true.
            return (
                (Address >= 42 && Address <= 63)
                ||
                (Address >= 1 && Address <= 24)
                );
        }

        /// <summary>
        /// Debugger display.
        /// </summary>
        protected override string DebuggerDisplay
        {
            get 
            { 
                // D2 pads to two digits, so address 5 shows as "CalendarModel: 05-" followed by
                // the name, while the base class pads to three.
                return string.Format("{0}: {1:D2}-{2}", this.GetType().Name, this.Address, this.Name); 
            }
        }
    }
}
