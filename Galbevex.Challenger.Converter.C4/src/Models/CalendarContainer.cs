/*
 * Forms a tree of calendar sets. A root made with the public constructor hands out child
 * containers through Create, and each child holds a copy of its calendar models and a link back to
 * its parent. GetC4Models yields all children's data first, then the container's own converted
 * calendars. The own calendars are converted once and cached when the iterator first runs. Clone
 * asks the parent to create a sibling with the same models, so a root, which has no parent,
 * returns null.
 */
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.C4.Extensions;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Models
{
    internal class CalendarContainer : ICalendar
    {
        private readonly List<ICalendar> _children = new List<ICalendar>();
        private readonly List<CalendarModel> _calendars = new List<CalendarModel>();
        private IList<CalendarData> _c4CalendarModels;
        private readonly ICalendar _parent;

        public CalendarContainer()
        {
        }
        
        private CalendarContainer( ICalendar parent, IEnumerable<CalendarModel> calendars)
        {
            _parent = parent;
            // The models are copied into a new list, so later changes to the caller's sequence do
            // not reach this container.
            _calendars = new List<CalendarModel>(calendars);
        }

        private IList<CalendarData> GenerateC4Models(IEnumerable<CalendarModel> calendarModels)
        {
            // Each model may turn into several CalendarData items, which are flattened into one
            // list.
            return calendarModels.Select(x => x.ToCalendarData()).SelectMany(x => x).ToList();
        }

        public IEnumerable<CalendarData> GetC4Models()
        {
            // The cache is filled on first enumeration, not on the call itself. Calendars added
            // later are not picked up, but children created later are, because the list of
            // children is walked on every enumeration.
            if (_c4CalendarModels is null)
            {
                _c4CalendarModels = GenerateC4Models(_calendars);
            }

            foreach (var calendarData in _children.SelectMany(child => child.GetC4Models()))
            {
                yield return calendarData;
            }

            foreach (var calendarData in _c4CalendarModels)
            {
                yield return calendarData;
            }
        }

        public ICalendar Create(IEnumerable<CalendarModel> calendars)
        {
            var result = new CalendarContainer(this, calendars);
            
            // The child is registered with its parent before it is returned, so the root's
            // GetC4Models also yields the child's calendars.
            _children.Add(result);
            
            return result;
        }

        public ICalendar Clone()
        {
            return _parent?.Create(_calendars);
        }
    }
}
