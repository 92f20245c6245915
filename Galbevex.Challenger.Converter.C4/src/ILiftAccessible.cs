/*
 * Extends IAccessible with an integer Address, a set of floor numbers and a DeviceData map named
 * Lifts.
 */
using System.Collections.Generic;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4
{
    internal interface ILiftAccessible : IAccessible
    {
        int Address { get; }

        ISet<int> Floors { get; }

        IDictionary<int, DeviceData> Lifts { get; }
    }
}
