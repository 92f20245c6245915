/*
 * Splits the export's DGPs and RASes into root devices and sub-devices by device type.
 */
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Models.CtPlus.Helpers;

namespace Galbevex.Challenger.Models.CtPlus.Extensions
{
    /// <summary>
    /// Each method filters with Where and ToList, so it keeps the input order and returns a new
    /// list; each root and sub pair uses the same check, once negated, so every device lands in
    /// exactly one list of the pair.
    /// </summary>
    public static class DeviceExtensions
    {
        /// <summary>
        /// A DGP is a sub-DGP only when its base device type equals the undefined DGP module code;
        /// for RASes the undefined MDP code plays that part.
        /// </summary>
        public static List<Dgp> GetSubDgps(this List<Dgp> dgps) =>
            dgps.Where(d => DeviceHelpers.IsSubDgp(d.BaseDevice.DeviceType)).ToList();

        public static List<Dgp> GetRootDgps(this List<Dgp> dgps) =>
            dgps.Where(d => !DeviceHelpers.IsSubDgp(d.BaseDevice.DeviceType)).ToList();

        public static List<Ras> GetSubRases(this List<Ras> rases) =>
            rases.Where(r => DeviceHelpers.IsSubRas(r.BaseDevice.DeviceType)).ToList();

        public static List<Ras> GetRootRases(this List<Ras> rases) =>
            rases.Where(r => !DeviceHelpers.IsSubRas(r.BaseDevice.DeviceType)).ToList();
    }
}
