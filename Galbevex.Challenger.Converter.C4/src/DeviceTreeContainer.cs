/*
 * Holds a generated device tree: the flat device list, whose missing names get filled in, and
 * numbered lookups of entry points, floors and areas.
 */
using System.Collections.Generic;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4
{
    public class DeviceTreeContainer
    {
        public IList<DeviceData> Devices { get; init; }
        public IDictionary<int, DeviceData> EntryPoints { get; init; }
        public IDictionary<int, DeviceData> Floors { get; init; }
        public IDictionary<int, DeviceData> Areas { get; init; }
    }
}
