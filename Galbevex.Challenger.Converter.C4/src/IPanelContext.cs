/*
 * Exposes a panel's lookups, each keyed by int: calendars, doors, floors, areas and area groups,
 * where doors, floors and areas are DeviceData.
 */
using System.Collections.Generic;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4
{
    public interface IPanelContext
    {
        IDictionary<int, CalendarModel> Calendars { get; }

        IDictionary<int, DeviceData> Doors { get; }

        IDictionary<int, DeviceData> Floors { get; }

        IDictionary<int, DeviceData> Areas { get; }

        IDictionary<int, AreaGroup> AreaGroups { get; }
    }
}
