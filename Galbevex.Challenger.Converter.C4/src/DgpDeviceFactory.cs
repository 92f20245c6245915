/*
 * Exposes one static mapping from a DgpModel to DeviceData; its body returns null.
 */
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4;

internal static class DgpDeviceFactory
{
    public static DeviceData CreateDgp(DgpModel dgpModel)
    {
        return null;
    }
}
