/*
 * Builds a DeviceConfiguration with empty Areas and AlarmGroups lists and leaves all its other
 * collections and Panel null. CreateDevices wraps one such configuration in a single-item list.
 */
using System.Collections.Generic;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class DeviceConfigurationFactory
    {
        public static DeviceConfiguration Create()
        {
            return new DeviceConfiguration()
            {
                Areas = new List<Area>(),
                AlarmGroups = new List<AlarmGroup>()
            };
        }

        public static IList<DeviceConfiguration> CreateDevices()
        {
            return new List<DeviceConfiguration>()
            {
                Create()
            };
        }
    }
}
