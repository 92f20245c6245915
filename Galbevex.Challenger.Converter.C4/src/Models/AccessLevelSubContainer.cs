/*
 * Pairs a set of device ids with the calendar models that schedule access to them.
 */
using System;
using System.Collections.Generic;
using Galbevex.Challenger.Models;

namespace Galbevex.Challenger.Converter.C4.Models
{
    public class AccessLevelSubContainer
    {
        public IList<string> DeviceIds { get; init; }

        public IList<CalendarModel> CalendarModels { get; init; }
    }
}
