/*
 * Builds access-level containers from door, floor and alarm group models by resolving panel
 * addresses to device ids and calendars through the shared IPanelContext lookups. Door and floor
 * groups split their members into one sub-container per calendar, so a group that mixes schedules
 * becomes several sub-containers. An alarm group always yields exactly one sub-container of area
 * ids. Calendar addresses 25 to 41 are folded into calendar 0 before lookup, and a blank group
 * name is replaced by a numbered default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.C4.Models;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;
using AccessLevelContainer = Galbevex.Challenger.Converter.C4.Models.AccessLevelContainer;
using AlarmGroupProperties = Galbevex.Challenger.Converter.C4.Models.AlarmGroupProperties;

namespace Galbevex.Challenger.Converter.C4.Extensions
{
    internal static class AccessExtensions
    {
        /// <summary>
        /// Yields the calendar stored under the key, or nothing when the panel has none, so each
        /// CalendarModels list holds zero or one entry.
        /// </summary>
        static IEnumerable<CalendarModel> GetCalendarModels(this IPanelContext panelContext, int calendarKey)
        {
            if (panelContext.Calendars.TryGetValue(calendarKey, out var calendarModel))
                yield return calendarModel;
        }

        /// <summary>
        /// Door addresses missing from panelContext.Doors are dropped, so a sub-container can have
        /// an empty DeviceIds list and still carry its calendar. Example: doors 1 and 2 on calendar
        /// 30 and door 3 on calendar 5 give two sub-containers, keyed 0 (30 is folded) and 5.
        /// </summary>
        public static AccessLevelContainer ToAccessLevel(this DoorGroupModel groupModel, IPanelContext panelContext)
        {
            if (groupModel == null)
                return null;

            return new AccessGroupContainer(
                groupModel.Doors?
                    .Select(d => new {Door = d.Address, Calendar = d.CalendarAddress})
                    .Select(x => new {Door = x.Door, Calendar = IsSoftTimezone(x.Calendar) ? 0 : x.Calendar})
                    .GroupBy(d => d.Calendar)
                    .Select((g, i) => new AccessLevelSubContainer()
                {
                    DeviceIds = g
                        .Select(d => d.Door)
                        .Where(panelContext.Doors.ContainsKey)
                        .Select(deviceIdx => panelContext.Doors[deviceIdx].Id)
                        .ToList(),
                    CalendarModels = GetCalendarModels(panelContext, g.Key).ToList()
                })
                .ToList())
            {
                Name = GenerateGroupName(groupModel, "Door Group"),
                Address = groupModel.Address,
                PanelNumber = groupModel.PanelAddress
            };
        }

        /// <summary>
        /// Uses the same grouping as the door overload, resolved against panelContext.Floors
        /// instead.
        /// </summary>
        public static AccessLevelContainer ToAccessLevel(this FloorGroupModel groupModel,
            IPanelContext panelContext)
        {
            if (groupModel == null)
                return null;

            return new AccessGroupContainer(
                groupModel.Floors?
                    .Select(d => new {Floor = d.Address, Calendar = d.CalendarAddress})
                    .Select(x => new {Floor = x.Floor, Calendar = IsSoftTimezone(x.Calendar) ? 0 : x.Calendar})
                    .GroupBy(d => d.Calendar)
                    .Select((g, i) => new AccessLevelSubContainer()
                {
                    DeviceIds = g
                        .Select(d => d.Floor)
                        .Where(panelContext.Floors.ContainsKey)
                        .Select(deviceIdx => panelContext.Floors[deviceIdx].Id)
                        .ToList(),
                    CalendarModels = GetCalendarModels(panelContext, g.Key).ToList()
                })
                .ToList())
            {
                Name = GenerateGroupName(groupModel, "Floor Group"),
                Address = groupModel.Address,
                PanelNumber= groupModel.PanelAddress,
            };
        }

        public static AccessLevelContainer ToAccessLevel(this AlarmGroupModel groupModel,
            IPanelContext panelContext)
        {
            // Stays null unless the area group is found, so only alarm groups bound to an existing
            // area group carry arm, disarm, time and reset flags.
            AlarmGroupProperties customProperties = null;
            IList<string> areaIds = new List<string>();
            // Address 3 takes every area on the panel; DeviceExtensions.IsValidAddress also
            // accepts 3 even though it lies outside the 11 to 255 range.
            if (groupModel.Address == 3)
            {
                foreach (var id in panelContext.Areas.Values.Select(a => a.Id))
                    areaIds.Add(id);
            }
            else
            {
                // A single area takes precedence, and the area group is consulted only when no
                // area is set.
                if (groupModel.Area.HasValue)
                {

                    if (panelContext.Areas.TryGetValue(groupModel.Area.Value, out var data) && data != null)
                        areaIds.Add(data.Id);
                }
                    
                else if (groupModel.AreaGroup.HasValue)
                {
                    if (panelContext.AreaGroups.TryGetValue(groupModel.AreaGroup.Value, out var areaGroup))
                    {
                        foreach (var id in areaGroup.GetAllAreaIds())
                            areaIds.Add(id);

                        customProperties = new AlarmGroupProperties()
                        {
                            Arm = areaGroup.IsArmed, Disarmed = areaGroup.IsDisarmed, Time = areaGroup.IsTime,
                            Reset = areaGroup.IsReset
                        };
                    }
                }
            }

            // The alarm group's own calendar applies to all collected areas, with the same folding
            // of 25 to 41 into 0 used for door and floor groups.
            var defaultSubContainer = new AccessLevelSubContainer()
            {
                DeviceIds = areaIds,
                CalendarModels = GetCalendarModels(panelContext,
                        IsSoftTimezone(groupModel.CalendarAddress) ? 0 : groupModel.CalendarAddress)
                    .ToList()
            };

            return new AlarmGroupContainer(new List<AccessLevelSubContainer>() {defaultSubContainer})
            {
                Name = GenerateGroupName(groupModel, "Alarm Group"),
                Address = groupModel.Address,
                PanelNumber = groupModel.PanelAddress,
                AlarmGroupModel = groupModel,
                CustomProperties = customProperties
            };
        }

        /// <summary>
        /// The D3 format pads to at least three digits: a blank name at address 7 gives "Door Group
        /// 007", while address 1234 stays "1234".
        /// </summary>
        private static string GenerateGroupName(IAccessGroupModel accessGroupModel, string defaultName)
            => string.IsNullOrWhiteSpace(accessGroupModel.Name)
                ? $"{defaultName} {accessGroupModel.Address:D3}"
                : accessGroupModel.Name;

        /// <summary>
        /// True only for 25 to 41 inclusive; callers replace those addresses with 0 before the
        /// calendar lookup.
        /// </summary>
        static bool IsSoftTimezone(int timezone)
            => timezone > 24 && timezone < 42;
    }
}
