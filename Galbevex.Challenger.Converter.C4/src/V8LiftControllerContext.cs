/*
 * Extends the DGP context for a lift controller with three init-only members: entry point devices
 * and lift devices, both keyed by int, and a set of int floor values.
 */
using Galbevex.Challenger.Converter.C4.Extensions;
using Galbevex.Challenger.Converter.C4.Intermediate;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4;

internal class V8LiftControllerContext : DgpContext, ILiftAccessible, IAccessible
{
    public V8LiftControllerContext(DeviceData dgpDevice) : base(dgpDevice)
    {
    }

    /// <summary>Gets the entry points.</summary>
    public IDictionary<int, DeviceData> EntryPoints { get; init; } = null!;

    public ISet<int> Floors { get; init; } = null!;

    public IDictionary<int, DeviceData> Lifts { get; init; } = null!;
}
