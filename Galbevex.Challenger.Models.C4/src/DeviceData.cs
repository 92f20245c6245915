using System.Diagnostics;
using Newtonsoft.Json;
using Galbevex.Challenger.Models.C4.Base;

namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// A class that represents device data.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class DeviceData : HierarchicalEntityData
    {
        // ReSharper disable once UnusedMember.Local
        private string DebuggerDisplay => $@"{GetType().Name} {Properties["Name"] ?? "Un-named device"}";
    }

    /// <summary>
    /// A class that represents the DGP device data.
    /// </summary>
    public class DgpDeviceData : DeviceData
    {
        /// <summary>
        /// If this device is a DGP device, the controller mode to use when this device is updated.
        /// Logme DGP device data cannnot support both model changes and controller mode changes in a single update,
        /// so the mode has been separated into a separate method which can be executed independently from a model change. To
        /// prevent additional updates from being generated unecessarily, this property is marked as ignored it's only meant
        /// to be used as a one-time change on a device that is expected to significantly change in behavior.
        /// </summary>
        [JsonIgnore]
        public int ControllerMode { get; set; }
    }
}
