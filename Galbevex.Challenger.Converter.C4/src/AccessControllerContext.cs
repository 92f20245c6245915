/*
 * Holds a controller's device data, passed to the base context, with init-only maps of entry
 * points and lifts by number and a set of floor numbers.
 */
using System.Collections.Generic;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4
{
    internal class AccessControllerContext : DgpContext, ILiftAccessible, IAccessible
    {
        public AccessControllerContext(DeviceData dgpDevice) : base(dgpDevice)
        {
        }

        public IDictionary<int, DeviceData> EntryPoints { get; init; }

        public ISet<int> Floors { get; init; }
        public IDictionary<int, DeviceData> Lifts { get; init; }
    }
}
