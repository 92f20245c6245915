using System.Collections.Generic;
using Galbevex.Challenger.Models.C4.Base;

namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// A class that contains DataContainer information.
    /// </summary>
    public class SystemDataContainer
    {
        /// <summary>
        /// Gets or sets the persons.
        /// </summary>
        /// <value>The persons.</value>
        public List<PersonData> Persons { get; set; }

        /// <summary>
        /// Gets or sets the devices.
        /// </summary>
        /// <value>The devices.</value>
        public List<DeviceData> Devices { get; set; }

        /// <summary>
        /// Gets or sets the regions.
        /// </summary>
        /// <value>The regions.</value>
        public List<RegionData> Regions { get; set; }

        /// <summary>
        /// Gets or sets the credentials.
        /// </summary>
        /// <value>The credentials.</value>
        public List<CredentialData> Credentials { get; set; }

        /// <summary>
        /// Gets or sets the calendars.
        /// </summary>
        /// <value>The calendars.</value>
        public List<CalendarData> Calendars { get; set; }

        /// <summary>
        /// Gets or sets the access levels.
        /// </summary>
        /// <value>The access levels.</value>
        public List<AccessLevelData> AccessLevels { get; set; }
    }
}
