/*
 * Abstract base for one converted access-level group. It carries the group's name, address and
 * panel number plus sub-containers that pair device ids with calendar models; subclasses take
 * users and produce AccessLevelData. Calendar models become CalendarData through ToCalendarData,
 * and each model may yield several, which are flattened into one list. The register variant also
 * appends them to a list kept on the instance, and GetC4Calendars returns whatever has been
 * appended so far, so it is read after generation.
 */
using NodaTime;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.C4.Extensions;
using Galbevex.Challenger.Converter.C4.Intermediate;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Models
{
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    internal abstract class AccessLevelContainer
    {
        #region Internal Properties
        public string Name { get; init; }
        public int Address { get; init; }
        public long PanelNumber { get; init; }
        #endregion

        #region Protected Properties
        protected IList<AccessLevelSubContainer> SubAccessLevels { get; }
        #endregion

        #region Protected Fields
        /// <summary>
        /// Cache the <see cref="CalendarData"/>s generated from 
        /// each <see cref="CalendarModel"/>.
        /// </summary>
        /// <remarks>Should only be accessed by <seealso cref="GenerateAndRegisterC4Models"/> 
        /// and <seealso cref="GetC4Calendars"/></remarks>
        protected List<CalendarData> C4CalendarDatas = new List<CalendarData>();
        #endregion

        #region Protected Constructor
        protected AccessLevelContainer(IEnumerable<AccessLevelSubContainer> subLevelContainers)
        {
            // A null argument leaves SubAccessLevels null. ToList copies the sequence, so later
            // changes to the caller's source do not reach this container.
            SubAccessLevels = subLevelContainers?.ToList();
        }
        #endregion

        #region Public Methods
        internal abstract void AssignUser(UserRecord userRecord);

        internal abstract IEnumerable<AccessLevelData> GenerateC4Models();

        /// <summary>
        /// The base ignores the key and gives every user key the same name. Overrides can make the
        /// name depend on access type and privilege.
        /// </summary>
        protected virtual string GenerateName(UserKey userKey)
        {
            return Name;
        }

        protected IList<CalendarData> GenerateC4Models(IEnumerable<CalendarModel> calendarModels)
        {
            // Flattens the several CalendarData per model: two models yielding 1 and 3 entries
            // give a list of 4.
            return calendarModels
                .Select(x => x.ToCalendarData())
                .SelectMany(x => x)
                .ToList();
        }

        protected IList<CalendarData> GenerateAndRegisterC4Models(IEnumerable<CalendarModel> calendarModels)
        {
            var calendarDatas = GenerateC4Models(calendarModels);
            // Appends on every call with no duplicate check, so registering the same models twice
            // puts their calendars in the export twice.
            C4CalendarDatas.AddRange(calendarDatas);
            return calendarDatas;
        }

        internal IList<CalendarData> GetC4Calendars()
        {
            return C4CalendarDatas;
        }
        #endregion

        #region Protected Types
        /// <summary>
        /// A record compares by value, so two keys with the same access type and privilege flag are
        /// equal.
        /// </summary>
        protected record UserKey(UserAccessType UserAccessType, bool Privilege);
        #endregion

        #region Private Properties
        /// <summary>
        /// D3 pads the address to three digits, so address 7 shows as 007.
        /// </summary>
        private string DebuggerDisplay => $"{GetType().Name}: {Address:D3}-{Name}";
        #endregion
    }
}
