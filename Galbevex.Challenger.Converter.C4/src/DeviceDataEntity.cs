/*
 * Describes one device type: default display name, type id and category string.
 */
using System;

namespace Galbevex.Challenger.Converter.C4
{
    internal class DeviceDataEntity
    {
        internal string Name { get; init; }
        internal Guid DeviceTypeId { get; init; }
        internal string DeviceCategory { get; init; }
    }
}
