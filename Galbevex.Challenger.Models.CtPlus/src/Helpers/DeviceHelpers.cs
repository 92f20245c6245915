/*
 * Tells sub-devices, the modules that hang off a DGP's device map, from root devices by their
 * device type.
 */
namespace Galbevex.Challenger.Models.CtPlus.Helpers
{
    public static class DeviceHelpers
    {
        public static bool IsSubDgp(int deviceType) => deviceType == (int)ModuleType.RCD_UndefinedDGP;

        public static bool IsSubRas(int deviceType) => deviceType == (int)ModuleType.RCD_UndefinedMDP;
    }
}
