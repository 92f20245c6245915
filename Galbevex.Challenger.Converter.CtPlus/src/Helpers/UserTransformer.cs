/*
 * Keeps the device configuration passed to its constructor, without a null check, and defines no
 * other members.
 */
using Galbevex.Challenger.Models.CtPlus;

namespace Galbevex.Challenger.Converter.CtPlus.Helpers
{
    internal class UserTransformer
    {
        private readonly DeviceConfiguration _deviceConfiguration;
        public UserTransformer(DeviceConfiguration deviceConfiguration)
        {
            _deviceConfiguration = deviceConfiguration;
        }
    }
}
