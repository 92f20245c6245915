/*
 * Builds the device tree from a device network, keeps alarm groups whose addresses are usable, and
 * indexes area groups by address with their areas resolved to device data. Each area group's arm,
 * disarm, time and reset flags are true when any of its area mappings sets that flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.C4.Security;
using Galbevex.Challenger.Converter.C4.Security.Cryptography;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Extensions
{
    public static class DeviceExtensions
    {
        public static DeviceTreeContainer CreateDeviceTree(this DeviceNetwork deviceNetwork)
        {
            if (deviceNetwork != null)
            {
                // Always requests the Version2 tree layout; a null network gives null.
                return DeviceTreeGenerator.GenerateDeviceTree(deviceNetwork, DeviceTreeVersion.Version2);
            }

            return null;
        }

        public static IEnumerable<AlarmGroupModel> GetValidAlarmGroups(
            this IEnumerable<AlarmGroupModel> alarmGroupModels) => alarmGroupModels
            .Where(a => IsValidAddress(a.Address));

        public static IDictionary<int, AreaGroup> ToAreaGroupsDictionary(this IEnumerable<AreaGroupModel> areaGroups,
            IDictionary<int, DeviceData> areas)
        {
            var result = new Dictionary<int, AreaGroup>();
            foreach (var areaGroup in areaGroups)
            {
                var areaGroupModel = new AreaGroup
                {
                    Address = areaGroup.Address,
                    Areas = new List<AreaGroupMapping>(),
                    IsArmed = areaGroup.Areas.IsArmed(),
                    IsDisarmed = areaGroup.Areas.IsDisarmed(),
                    IsTime = areaGroup.Areas.IsTime(),
                    IsReset = areaGroup.Areas.IsReset()
                };

                // Area numbers missing from the areas dictionary are skipped, although the flags
                // above still count every mapping, found or not.
                foreach (var area in areaGroup.Areas)
                    if (areas.TryGetValue(area.AreaNumber, out var deviceData))
                        areaGroupModel.Areas.Add(new AreaGroupMapping
                        {
                            Address = area.AreaNumber, AreaData = deviceData
                        });

                // Dictionary.Add throws ArgumentException if two area groups share an address.
                result.Add(areaGroup.Address, areaGroupModel);
            }

            return result;
        }

        static bool IsArmed(this IEnumerable<AreaGroupMapModel> areaGroupMapModels)
            => areaGroupMapModels.Any(a => a.Arm);

        static bool IsDisarmed(this IEnumerable<AreaGroupMapModel> areaGroupMapModels)
            => areaGroupMapModels.Any(a => a.Disarm);

        static bool IsReset(this IEnumerable<AreaGroupMapModel> areaGroupMapModels)
            => areaGroupMapModels.Any(a => a.Reset);

        static bool IsTime(this IEnumerable<AreaGroupMapModel> areaGroupMapModels)
            => areaGroupMapModels.Any(a => a.Time);

        /// <summary>
        /// Accepts 3 and 11 through 255, so 1, 10 and 256 are rejected. Address 3 is the alarm
        /// group that AccessExtensions maps to every area.
        /// </summary>
        internal static bool IsValidAddress(int address) => 
            address switch
            {
                3 => true,
                var _ when address > 10 && address <= 255 => true,
                _ => false
            };
    }
}
