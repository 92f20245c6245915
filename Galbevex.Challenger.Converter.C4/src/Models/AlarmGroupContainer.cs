/*
 * Turns an alarm group into access levels, one per distinct combination of user access type and
 * privilege flag. Within each such variant, a further level is made for every sub-level that has
 * devices. AssignUser sorts each user's person id into the variant for its pair. GenerateC4Models
 * then crosses the variants that have people with the sub-levels that have devices. Each resulting
 * level gets the variant's people, the sub-level's devices and calendars, and a property map taken
 * from the alarm group's settings. Users must be assigned before the results are enumerated,
 * because Variants is read only when the iterator runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.C4.Intermediate;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Models
{
    internal class AlarmGroupContainer : AccessLevelContainer
    {
        /// <summary>
        /// Holds one entry per distinct (access type, privilege) pair. Two users of the same access
        /// type but with different privilege flags end up in separate variants, and so in separate
        /// access levels.
        /// </summary>
        protected IDictionary<UserKey, AccessLevelVariant> Variants { get; }
            = new Dictionary<UserKey, AccessLevelVariant>();

        public AlarmGroupContainer(IEnumerable<AccessLevelSubContainer> subLevelContainers)
            : base(subLevelContainers)
        {
        }

        public AlarmGroupProperties CustomProperties { get; init; }

        public AlarmGroupModel AlarmGroupModel { get; init; }

        internal override void AssignUser(UserRecord userRecord)
        {
            // The key comes from the record's derived access type and its privilege flag, so this
            // pair alone decides which variant the user joins.
            var userKey = new UserKey(userRecord.UserAccessType, userRecord.Privileged);

            // The first user seen with a given pair creates its variant, and later users with the
            // same pair reuse it.
            if (!Variants.TryGetValue(userKey, out var variant))
            {
                variant = new AccessLevelVariant();

                Variants.Add(userKey, variant);
            }

            // Stores the id of the converted person, not the source user address.
            variant.PersonIds.Add(userRecord.C4Model.Id);
        }

        internal override IEnumerable<AccessLevelData> GenerateC4Models()
        {
            // Variants with no people are skipped. This is a lazy iterator, so every enumeration
            // creates fresh GUIDs and calls GenerateAndRegisterC4Models again for each level.
            foreach (var (userKey, variant) in Variants.Where(v => v.Value.PersonIds.Any()))
            {
                // The index is counted after sub-levels without devices are filtered out. For
                // sub-levels A (no devices), B and C, B gets index 0 and C gets index 1. Numbering
                // starts again for each variant, so level names stay apart only through their
                // access-type part.
                var accessLevels = SubAccessLevels
                                        .Where(al => al.DeviceIds.Any())
                                        .Select((v, i) => (SubAccessLevel: v, Index: i));

                foreach (var (subLevel, index) in accessLevels)
                {
                    // PersonIds is given the variant's own list, not a copy, so every access level
                    // made for one variant holds the same list instance.
                    yield return new AccessLevelData
                    {
                        Id = Guid.NewGuid().ToString(),
                        PersonIds = variant.PersonIds,
                        DeviceIds = subLevel.DeviceIds,
                        CalendarIds = GenerateAndRegisterC4Models(subLevel.CalendarModels)
                            .Select(x => x.Id)
                            .ToList(),
                        Properties = GenerateProperties(GenerateName(index, userKey), AlarmGroupModel, userKey)
                    };
                }
            }
        }

        /// <summary>
        /// Builds the level name from the container's Name, the access type, a privileged marker
        /// and the index padded by D2, so index 3 becomes "03" and index 12 stays "12".
        /// </summary>
        protected string GenerateName(int index, UserKey userKey)
        {
            return userKey.Privilege
                ? $"{Name} - ({userKey.UserAccessType},Privileged) {index:D2}"
                : $"{Name} - ({userKey.UserAccessType}) {index:D2}";
        }
        


        private Dictionary<string, object> GenerateProperties(string name, AlarmGroupModel alarmGroupModel,
                                                              UserKey userKey)
        {
            // An alarm group with address 3 gets only a name and the installer selection mode.
            // None of its alarm settings or user key flags are written.
            if (alarmGroupModel.Address == 3)
            {
                return new Dictionary<string, object>
                {
                    {"Name", name},
                    {"AlarmGroupMode~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", "AlarmGroupSelectionMode.InstallerAlarmGroup" },
                };
            }

            // Every key except Name carries the same suffix after a tilde. Enum-like settings are
            // written as strings of the form "TypeName.Member". Some keys are not named after the
            // source fields they read, for example ForceSecuring reads ForceArming. Reset, arm,
            // disarm and time take a value from CustomProperties when one is given.
            var alarm = alarmGroupModel.AlarmProperties;

            return new Dictionary<string, object>
            {
                {"Name", name},
                {"AlarmGroupMode~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", "AlarmGroupSelectionMode.AutomaticAlarmGroup" },
                {"AlternateAlarmGroup~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", 1 },
                {"Privileged~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", userKey.Privilege },
                {"UserAccessType~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", "UserAccessType." + userKey.UserAccessType },
                {"UserFlagsSelection~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", "UserFlagsSelection.DetailedConfiguration" },
                {"RemoteAccess~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.RemoteAccess },
                {"AlarmControl~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.AlarmControl },
                {"ResetEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", GetProperty(CustomProperties?.Reset, alarm.Reset) },
                {"ArmEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", GetProperty(CustomProperties?.Arm, alarm.Arm) },
                {"ResetSysAlarms~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.ResetSystemAlarms },
                {"UserAlarmGroup~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.UserAlarmGroup },
                {"Prompt~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.Prompt },
                {"Duress~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.Duress },
                {"AutoIsolate~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.AutoIsolate },
                {"ForceSecuring~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.ForceArming },
                {"PreventForceAccessing~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.PreventForceDisarm },
                {"DisarmEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", GetProperty(CustomProperties?.Disarmed, alarm.Disarm) },
                {"PreventAreaArmingIfNotTiming~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.PreventArms },
                {"DisableAutoDeIsolate~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.DisableAutoDeisolate },
                {"TimeEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", GetProperty(CustomProperties?.Time, alarm.Time) },
                {"Deadman~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.Deadman },
                {"UserCategory1~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.UserCategory1 },
                {"UserCategory2~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.UserCategory2 },
                {"UserCategory3~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.UserCategory3 },
                {"UserCategory4~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.UserCategory4 },
                {"UserCategory5~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.UserCategory5 },
                {"UserCategory6~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.UserCategory6 },
                {"UserCategory7~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.UserCategory7 },
                {"UserCategory8~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.UserCategory8 },
                {"UserMenuSelection~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", "UserMenuSelection.MenuDetailedConfiguration" },
                {"AlarmGroupMenuPanelStatus~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuPanelStatus },
                {"AlarmGroupMenuInputUnsealed~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuInputsUnsealed },
                {"AlarmGroupMenuInputInAlarm~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuInputInAlarm },
                {"AlarmGroupMenuIsolated~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuInputIsolated },
                {"AlarmGroupMenuHistory~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuHistory },
                {"AlarmGroupMenuTestReport~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuTestReports },
                {"AlarmGroupMenuServiceMenu~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuService },
                {"AlarmGroupMenuFilmCounters~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuFileCounters },
                {"AlarmGroupMenuInputText~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuInputText },
                {"AlarmGroupMenuIsolate~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuIsolate },
                {"AlarmGroupMenuDeIsolate~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuDeisolate },
                {"AlarmGroupMenuTestInput~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuTestInput },
                {"AlarmGroupMenuStartAutoAccessTest~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuStartAutoTest },
                {"AlarmGroupMenuProgramUsers~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuProgramUsers },
                {"AlarmGroupMenuTimeAndDate~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuTimeAndDate },
                {"AlarmGroupMenuIsolateDeIsolateRasDgp~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuIsolateDeisolateRasDgp },
                {"AlarmGroupMenuEnableDisableServiceTech~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuEnableDisableService },
                {"AlarmGroupMenuResetCameras~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuResetCamera },
                {"AlarmGroupMenuInstallMenu~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuInstaller },
                {"AlarmGroupMenuDoorAndFloorGroups~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuDoorLiftGroup },
                {"AlarmGroupMenuHolidays~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuHolidays },
                {"AlarmGroupMenuOpenDoor~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuOpenDoor },
                {"AlarmGroupMenuUnlockDisableEnable~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuLockUnlockEnableDisable },
                {"AlarmGroupMenuAutomationControl~a4f3d77d-c35a-4234-bcff-47ab21bf2d0d", alarm.MenuAutomation },
            };
        }

        /// <summary>
        /// Falls back to the default only when the value is null. So an override of false beats a
        /// default of true: Reset false with alarm.Reset true yields false. A null CustomProperties
        /// gives null here and therefore the default.
        /// </summary>
        private TType GetProperty<TType>(TType value, TType defaultValue)
        {
            return value ?? defaultValue;
        }
    }
}
