/*
 * Maps a DGP to a controller model and links its sub-DGPs by looking up each device map entry in a
 * dictionary the caller supplies, keyed by unit.
 */
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.CtPlus;
using Galbevex.Challenger.Models.CtPlus.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace Galbevex.Challenger.Converter.CtPlus.Helpers
{
    internal static class ModelHelper
    {
        /// <summary>
        /// Sets no DgpUnit or PolledRas. ControllerMode is added only when NacMode has a value, and
        /// DgpType must have a value or the cast throws.
        /// </summary>
        internal static DgpModel CreateDgp(Dgp dgp)
        {
            var dgpModel = new DgpModel
            {
                Address = dgp.Properties.DgpNumber,
                Name = dgp.BaseDevice.DeviceDescription,
                Type = (DgpType)dgp.Properties.DgpType.Value,
                Polled = dgp.Properties.DgpPolled,
                DeviceId = dgp.BaseDevice.DeviceUnit,
                SubDevice = DeviceHelpers.IsSubDgp(dgp.BaseDevice.DeviceType),
            };

            if (dgp.Properties.NacMode.HasValue)
                dgpModel.Properties.Add("ControllerMode", dgp.Properties.NacMode.Value);

            return dgpModel;
        }

        /// <summary>
        /// Matches on map.DgpUnit and removes each matched entry from the caller's dictionary, so a
        /// sub-DGP is linked at most once across all calls sharing that dictionary. SubDgps stays
        /// null when the mapping is absent or nothing matches.
        /// </summary>
        internal static void LinkSubDgps(DgpModel dgpModel, Dgp ctDgpModel, IDictionary<long, Dgp> subDgpDict)
        {
            if (ctDgpModel.DeviceMapping is null || !ctDgpModel.DeviceMapping.Any())
                return;

            foreach (var map in ctDgpModel.DeviceMapping)
            {
                if (subDgpDict.TryGetValue(map.DgpUnit, out Dgp? subDgp))
                {
                    dgpModel.SubDgps ??= new List<DgpModel>();
                    dgpModel.SubDgps.Add(CreateDgp(subDgp));
                    subDgpDict.Remove(map.DgpUnit);
                }
            }
        }
    }
}
