/*
 * Holds a panel's door, floor and alarm group containers, each kind keyed by group address. Create
 * builds them from the input panel context and keeps only alarm groups that pass
 * GetValidAlarmGroups. LinkUsers then sends each user record to at most one group of each kind,
 * using addresses read for this ChallengerId; a record is skipped for a kind when the address is
 * null or not known. GetAllAccessLevels asks every container to generate its models, and
 * GetAllCalendars gathers the calendars the containers have registered so far, so calendars are
 * read after the access levels have been enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.C4.Extensions;
using Galbevex.Challenger.Converter.C4.Intermediate;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Models
{
    internal class AccessLevelRepository
    {
        #region Internal Properties
        /// <summary>
        /// Filled from the panel's Address in Create.
        /// </summary>
        public long PanelId { get; set; }
        /// <summary>
        /// Read from the panel's ChallengerUnit property; it selects which group addresses of a
        /// user record apply to this panel.
        /// </summary>
        public long ChallengerId { get; set; }
        #endregion

        #region Private Properties
        private IDictionary<int, AccessLevelContainer> DoorGroups { get; } = new Dictionary<int, AccessLevelContainer>();
        private IDictionary<int, AccessLevelContainer> FloorGroups { get; } = new Dictionary<int, AccessLevelContainer>();
        private IDictionary<int, AccessLevelContainer> AlarmGroups { get; } = new Dictionary<int, AccessLevelContainer>();
        #endregion

        #region Internal Methods
        public void AddDoorGroups(IEnumerable<AccessLevelContainer> doorGroups)
        {
            foreach (var doorGroup in doorGroups)
            {
                // Indexer assignment keeps the last container per address: two door groups at
                // address 5 leave only the second.
                DoorGroups[doorGroup.Address] = doorGroup;
            }
        }

        public void AddFloorGroups(IEnumerable<AccessLevelContainer> floorGroups)
        {
            foreach (var floorGroup in floorGroups)
            {
                FloorGroups[floorGroup.Address] = floorGroup;
            }
        }

        public void AddAlarmGroups(IEnumerable<AccessLevelContainer> alarmGroups)
        {
            foreach (var alarmGroup in alarmGroups)
            {
                AlarmGroups[alarmGroup.Address] = alarmGroup;
            }
        }

        internal void LinkUsers(IEnumerable<UserRecord> userRecords)
        {
            foreach (var userRecord in userRecords)
            {
                LinkUser(userRecord);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Generates the combined access level information from all access
        /// level containers.
        /// </summary>
        public IEnumerable<AccessLevelData> GetAllAccessLevels()
        {
            // Deferred: nothing is generated until the result is enumerated, and then in door,
            // floor, alarm order. Each enumeration calls GenerateC4Models on every container
            // again.
            return (new[]
                {
                    GetDoorAccessLevels(),
                    GetFloorAccessLevels(),
                    GetAlarmAccessLevels(),
                })
                .SelectMany(x => x);
        }

        private IEnumerable<AccessLevelData> GetDoorAccessLevels()
        {
            return DoorGroups.Values
                .SelectMany(groupContainer => groupContainer.GenerateC4Models());
        }

        private IEnumerable<AccessLevelData> GetFloorAccessLevels()
        {
            return FloorGroups.Values
                .SelectMany(groupContainer => groupContainer.GenerateC4Models());
        }

        private IEnumerable<AccessLevelData> GetAlarmAccessLevels()
        {
            return AlarmGroups.Values
                .SelectMany(groupContainer => groupContainer.GenerateC4Models());
        }

        public IEnumerable<CalendarData> GetAllCalendars()
        {
            // Also deferred; each container's calendar list is read only when this sequence is
            // enumerated, so it shows what was registered up to that moment.
            return (new[]
                {
                    DoorGroups.Values.SelectMany(x => x.GetC4Calendars()),
                    FloorGroups.Values.SelectMany(x => x.GetC4Calendars()),
                    AlarmGroups.Values.SelectMany(x => x.GetC4Calendars()),
                })
                .SelectMany(x => x);
        }

        public static AccessLevelRepository Create(Galbevex.Challenger.Models.PanelContext panelContextIn, IPanelContext panelContextOut)
        {
            // The input's AlarmGroups go through GetValidAlarmGroups below, while every door and
            // floor group is converted.
            var result = new AccessLevelRepository()
            {
                PanelId = panelContextIn.Devices.Panel.Address,
                ChallengerId = panelContextIn.Devices.Panel.Properties.Get<long>("ChallengerUnit")
            };

            var doorGroups = panelContextIn.DoorGroups
                .Select(dg => dg.ToAccessLevel(panelContextOut));
            // The Add methods enumerate the lazy Select at once, so ToAccessLevel runs for each
            // group here, inside Create.
            result.AddDoorGroups(doorGroups);

            var floorGroups = panelContextIn.FloorGroups
                .Select(fg => fg.ToAccessLevel(panelContextOut));
            result.AddFloorGroups(floorGroups);

            var alarmGroups = panelContextIn.AlarmGroups
                .GetValidAlarmGroups()
                .Select(ag => ag.ToAccessLevel(panelContextOut));
            result.AddAlarmGroups(alarmGroups);

            return result;
        }
        #endregion

        #region Private Methods
        private void LinkUser(UserRecord userRecord)
        {
            // One user can join a door, a floor and an alarm group; each lookup is independent of
            // the others.
            LinkUserToDoorGroup(userRecord);
            LinkUserToFloorGroup(userRecord);
            LinkUserToAlarmGroup(userRecord);
        }

        private void LinkUserToDoorGroup(UserRecord userRecord)
        {
            // Null means the record has no door group for this ChallengerId, so no group is
            // touched.
            var address = userRecord.GetDoorGroup(ChallengerId);
            if (address != null)
            {
                var access = GetDoorGroup(address.Value);
                // An address not held in DoorGroups gives null, and the user is skipped for door
                // access without an error.
                access?.AssignUser(userRecord);
            }
        }

        private void LinkUserToFloorGroup(UserRecord userRecord)
        {
            var address = userRecord.GetFloorGroup(ChallengerId);
            if (address != null)
            {
                var access = GetFloorGroup(address.Value);
                access?.AssignUser(userRecord);
            }
        }

        private void LinkUserToAlarmGroup(UserRecord userRecord)
        {
            var address = userRecord.GetAlarmGroup(ChallengerId);
            if (address != null)
            {
                var access = GetAlarmGroup(address.Value);
                access?.AssignUser(userRecord);
            }
        }

        /// <summary>
        /// Returns null instead of throwing for a missing address, which the null-conditional calls
        /// in the link methods rely on.
        /// </summary>
        private AccessLevelContainer GetDoorGroup(int address)
        {
            if (!DoorGroups.TryGetValue(address, out var group))
            {
                return null;
            }

            return group;
        }

        private AccessLevelContainer GetFloorGroup(int address)
        {
            if (!FloorGroups.TryGetValue(address, out var group))
            {
                return null;
            }

            return group;
        }

        private AccessLevelContainer GetAlarmGroup(int address)
        {
            if (!AlarmGroups.TryGetValue(address, out var group))
            {
                return null;
            }

            return group;
        }
        #endregion
    }
}
