/*
 * Bundles one system's settings, device configurations, users, cards and departments. Its members
 * carry no attributes, so JSON keys match the C# names. SystemDbFactory builds ready-made
 * instances.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class SystemDb
    {
        public SystemInfo SystemInfo { get; set; }
        public string Name { get; set; }
        public IList<DeviceConfiguration> DeviceConfigurations { get; set; }
        public IList<User> Users { get; set; }
        public IList<Card> Cards { get; set; }
        public IList<Department> Departments { get; set; }

    }

    public class SystemDbFactory
    {
        /// <summary>
        /// Gives a fresh SystemInfo, a device list and an empty user list. Name, Cards and
        /// Departments stay null.
        /// </summary>
        public static SystemDb Create()
        {
            return new SystemDb
            {
                SystemInfo = SystemFactory.Create(),
                DeviceConfigurations = DeviceConfigurationFactory.CreateDevices(),
                Users = new List<User>()
            };
        }

        /// <summary>
        /// Same as Create, but fills Users with the three sample users from UserFactory.CreateTest.
        /// </summary>
        public static SystemDb CreateTest()
        {
            return new SystemDb
            {
                SystemInfo = SystemFactory.Create(),
                DeviceConfigurations = DeviceConfigurationFactory.CreateDevices(),
                Users = UserFactory.CreateTest()
            };
        }
    }
}
