/*
 * Requires an EntryPoints map from int keys to DeviceData, which can be set only during
 * initialization.
 */
using System.Collections.Generic;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4
{
    internal interface IAccessible
    {
        IDictionary<int, DeviceData> EntryPoints { get; init; }
    }
}
