/*
 * Sorts a panel's access level containers into door, floor and alarm dictionaries keyed by each
 * container's Address. It looks containers up by address and flattens their access levels and
 * calendars. Containers go in through the three Add methods before the Get methods read them.
 * PanelId is stored, but none of these methods use it.
 */
using System.Collections.Generic;

namespace Galbevex.Challenger.Models.C4
{
    public class AccessLevelRepository
    {
        public long PanelId { get; set; }
        /// <summary>
        /// One container per address within each group kind, but the three dictionaries are
        /// separate, so the same address can appear in each.
        /// </summary>
        IDictionary<int, AccessLevelContainer> DoorGroups { get; set; } = new Dictionary<int, AccessLevelContainer>();
        IDictionary<int, AccessLevelContainer> FloorGroups { get; set; } = new Dictionary<int, AccessLevelContainer>();
        IDictionary<int, AccessLevelContainer> AlarmGroups { get; set; } = new Dictionary<int, AccessLevelContainer>();

        /// <summary>
        /// Uses the indexer rather than Add, so a repeated address replaces the earlier container
        /// instead of throwing: given two containers with Address 3, the second one stays.
        /// </summary>
        public void AddDoorGroups(IEnumerable<AccessLevelContainer> doorGroups)
        {
            foreach (var doorGroup in doorGroups)
            {
                DoorGroups[doorGroup.Address] = doorGroup;
            }
        }

        public void AddFloorGroups(IEnumerable<AccessLevelContainer> floorGroups)
        {
            foreach (var floorGroup in floorGroups)
            {
                FloorGroups[floorGroup.Address] = floorGroup;
            }
        }

        public void AddAlarmGroups(IEnumerable<AccessLevelContainer> alarmGroups)
        {
            foreach (var alarmGroup in alarmGroups)
            {
                AlarmGroups[alarmGroup.Address] = alarmGroup;
            }
        }


        /// <summary>
        /// Returns null when no door group has this address, so callers must check for null.
        /// </summary>
        public AccessLevelContainer GetDoorGroup(int address)
        {
            if (!DoorGroups.TryGetValue(address, out var doorGroup))
            {
                return null;
            }

            return doorGroup;
        }

        public AccessLevelContainer GetFloorGroup(int address)
        {
            if (!FloorGroups.TryGetValue(address, out var floorGroup))
            {
                return null;
            }

            return floorGroup;
        }

        public AccessLevelContainer GetAlarmGroup(int address)
        {
            if (!AlarmGroups.TryGetValue(address, out var alarmGroup))
            {
                return null;
            }

            return alarmGroup;
        }

        /// <summary>
        /// An iterator, so nothing runs until the result is enumerated, and it reads the
        /// dictionaries as they are at that time. All door group levels come first, then floor,
        /// then alarm. Calling an Add method during enumeration changes a dictionary, which makes
        /// the enumeration throw InvalidOperationException.
        /// </summary>
        public IEnumerable<AccessLevelData> GetAllAccessLevels()
        {
            foreach (var doorGroup in DoorGroups.Values)
            {
                foreach (var accessLevel in doorGroup.AccessLevels)
                {
                    yield return accessLevel;
                }
            }
            foreach (var floorGroup in FloorGroups.Values)
            {
                foreach (var accessLevel in floorGroup.AccessLevels)
                {
                    yield return accessLevel;
                }
            }
            foreach (var alarmGroup in AlarmGroups.Values)
            {
                foreach (var accessLevel in alarmGroup.AccessLevels)
                {
                    yield return accessLevel;
                }
            }
        }

        /// <summary>
        /// Same deferred order and rules as GetAllAccessLevels, but yields each container's
        /// Calendars.
        /// </summary>
        public IEnumerable<CalendarData> GetAllCalendars()
        {
            foreach (var doorGroup in DoorGroups.Values)
            {
                foreach (var calendar in doorGroup.Calendars)
                {
                    yield return calendar;
                }
            }
            foreach (var floorGroup in FloorGroups.Values)
            {
                foreach (var calendar in floorGroup.Calendars)
                {
                    yield return calendar;
                }
            }
            foreach (var alarmGroup in AlarmGroups.Values)
            {
                foreach (var calendar in alarmGroup.Calendars)
                {
                    yield return calendar;
                }
            }
        }
    }
}
