using System.Collections.Generic;
using Galbevex.Challenger.Models.C4.Base;

namespace Galbevex.Challenger.Models.C4
{
    /// <inheritdoc />
    /// <summary>
    /// Class AccessLevelData.
    /// </summary>
    public class AccessLevelData : EntityData
    {
        /// <summary>
        /// Gets the person ids.
        /// </summary>
        /// <value>The person ids.</value>
        public IList<string> PersonIds { get; set; }

        /// <summary>
        /// Gets the devices and regions.
        /// </summary>
        /// <value>The devices and regions.</value>
        public IList<string> DeviceIds { get; set; }

        /// <summary>
        /// Gets the schedules.
        /// </summary>
        /// <value>The schedules.</value>
        public IList<string> CalendarIds { get; set; }
    }
}
