/*
 * Device type codes (tc_basedevice devicetype) of the modules that stand on a DGP's device map
 * rather than on the panel's own buses: an undefined DGP module is a sub-DGP and an undefined MDP
 * module is a sub-RAS.
 */
namespace Galbevex.Challenger.Models.CtPlus
{
    public enum ModuleType
    {
        RCD_UndefinedDGP = 70,
        RCD_UndefinedMDP = 71,
    }
}
