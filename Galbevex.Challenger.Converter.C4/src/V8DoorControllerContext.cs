/*
 * Extends the DGP context for a door controller, adding an init-only map of int keys to entry
 * point devices.
 */
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4;

internal class V8DoorControllerContext : DgpContext, IAccessible
{
    public V8DoorControllerContext(DeviceData dgpDevice) : base(dgpDevice)
    {
    }

    /// <summary>Gets the entry points.</summary>
    public IDictionary<int, DeviceData> EntryPoints { get; init; } = null!;
}
