/*
 * Converts one panel database into a new ChallengerDb: TransformData builds the system model in a
 * fixed order, with users, then cards, then departments, then one PanelContext per device
 * configuration. Users are read with their per-panel door, floor and alarm group references, keyed
 * by panel address. Cards are then joined to those users in a separate pass that mutates both
 * lists. Each panel context collects its groups and calendars, resolves the panel time zone, and
 * hands the same group lists and the time zone id to its device set. Every nullable source flag is
 * read as false when absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.CtPlus.Common;
using Galbevex.Challenger.Converter.CtPlus.Extensions;
using Galbevex.Challenger.Converter.CtPlus.Helpers;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.CtPlus;

using AccessGroupMapModel = Galbevex.Challenger.Models.AccessGroupMapModel;
using AlarmGroupProperties = Galbevex.Challenger.Models.AlarmGroupProperties;
using Timezone = Galbevex.Challenger.Models.CtPlus.TimeZone;
using Holiday = Galbevex.Challenger.Models.Holiday;

namespace Galbevex.Challenger.Converter.CtPlus
{
    /// <summary>
    /// Stateless apart from the two fields set in the constructor, so TransformData builds a fresh
    /// ChallengerDb with new model objects on every call.
    /// </summary>
    public class CtPlusDataTransformer : TransformerBase
    {
        /// <summary>
        /// Source database that every Get method reads from; it is never modified here.
        /// </summary>
        private readonly SystemDb             _systemDb;
        private readonly TransformationWorkspace _workspace;

        public CtPlusDataTransformer(SystemDb systemDb)
        {
            _systemDb  = systemDb;
            // Built once per transformer from the same database passed to the constructor.
            _workspace = new TransformationWorkspace(systemDb);
        }

        /// <summary>
        /// Order matters: cards can only be linked once both the user list and the card list exist,
        /// because linking writes into objects held by both lists.
        /// </summary>
        public ChallengerDb TransformData()
        {
            var challengerDb = new ChallengerDb();
            // The system takes its name from the source's system description; departments and
            // panels are then filled into this same instance.
            var system       = new SystemModel { Name = _systemDb.SystemInfo.SystemDescription };
            challengerDb.SystemModel = system;

            // users
            system.Users = GetUsers();

            // cards
            system.Cards = GetCards();
            // Users whose status is dropped by GetUsers are not in the user list, so cards they
            // hold keep those holders with no Holder set.
            LinkCardsToUsers(system.Cards, system.Users);

            // departments
            system.Departments = GetDepartments();

            // panels
            foreach (var panelContext in GetAllPanelContext(_systemDb.DeviceConfigurations))
            {
                // GetAllPanelContext is a lazy Select, so each panel's context is built only as
                // this loop reaches it.
                system.Panels.Add(panelContext);
            }

            return challengerDb;
        }

        private IList<UserModel> GetUsers()
        {
            // Users whose numeric status is not a defined UserStatus value are skipped entirely
            // rather than mapped to a default. Nullable flags such as Hsu, Privileged and CardOnly
            // become false when missing. Status and UserType are cast through int, so the enum
            // numbers must match the source values one to one. A missing Blob gives a null Note.
            return _systemDb.Users.Where(x => UserStatus.IsDefined(typeof(UserStatus), (int) x.Properties.UserStatus)).Select(user => new UserModel
            {
                Id          = user.Id.Id,
                FirstName   = user.Properties.FirstName,
                LastName    = user.Properties.LastName,
                MiddleName1 = user.Properties.MiddleName1,
                MiddleName2 = user.Properties.MiddleName2,
                Phone       = user.Properties.Telephone,
                Address1    = user.Properties.Address1,
                Address2    = user.Properties.Address2,
                Address3    = user.Properties.Address3,
                Address4    = user.Properties.Address4,
                Address5    = user.Properties.Address5,
                StartDate   = user.Properties.StartDate,
                EndDate     = user.Properties.EndDate,

                HighStatusUser = user.Properties.Hsu.HasValue ? user.Properties.Hsu.Value : false,
                LongAccess     = user.Properties.LongAccess,
                Priviledged    = user.Properties.Privileged.HasValue ? user.Properties.Privileged.Value : false,
                CardOnly       = user.Properties.CardOnly.HasValue ? user.Properties.CardOnly.Value : false,

                Status         = (UserStatus) (int) user.Properties.UserStatus,
                EmployeeNumber = user.Properties.EmployeeNumber,
                DepartmentId   = user.Properties.DepartmentId,
                Note           = user.Blob?.Data,
                UserType       = (UserType) (int) user.Properties.UserType,

                DoorGroups  = GetDoorGroups(user),
                FloorGroups = GetFloorGroups(user),
                AlarmGroups = GetAlarmGroups(user)
            }).ToList();
        }

        /// <summary>
        /// Materialized into a list so that LinkCardsToUsers and the system model refer to the same
        /// card instances.
        /// </summary>
        private IList<CardModel> GetCards()
        {
            return _systemDb.Cards.ToModels().ToList();
        }

        private IList<DepartmentModel> GetDepartments()
        {
            return _systemDb.Departments.Select(d => new DepartmentModel
            {
                Id          = d.Id,
                Description = d.Description,
                SystemId    = d.SystemId
            }).ToList();
        }

        /// <summary>
        /// Builds an id lookup over the mapped users; ToDictionary throws ArgumentException if two
        /// users share an Id. For each holder whose UserId is found, the holder points to the user
        /// and the card is appended to that user's Cards. Example: a card with holders 5 and 9
        /// where only user 5 exists sets Holder on holder 5, adds the card to user 5, and leaves
        /// holder 9 unchanged. A card listing the same user twice is added to that user twice.
        /// </summary>
        private void LinkCardsToUsers(IList<CardModel> cards, IList<UserModel> users)
        {
            var userPerId = users.ToDictionary(u => u.Id);

            foreach (var card in cards)
            {
                foreach (var holder in card.CardHolders.Holders)
                {
                    if (userPerId.TryGetValue(holder.UserId, out var user))
                    {
                        holder.Holder = user;
                        user.Cards.Add(card);
                    }
                }
            }
        }

        /// <summary>
        /// Keyed by ChUnit, so a user has at most one door group per panel; two entries with the
        /// same ChUnit make ToDictionary throw. A null DoorGroups collection yields an empty
        /// dictionary rather than null.
        /// </summary>
        private static IDictionary<long, GroupRef> GetDoorGroups(User user)
        {
            return user.DoorGroups?
                   .Select(g => new GroupRef
                   {
                       Address      = g.DoorGroupNumber,
                       PanelAddress = g.ChUnit
                   }).ToDictionary(r => r.PanelAddress) ?? new Dictionary<long, GroupRef>();
        }

        /// <summary>
        /// Same shape as the door group lookup: one floor group per panel address, duplicate ChUnit
        /// throws, null input gives an empty dictionary.
        /// </summary>
        private static IDictionary<long, GroupRef> GetFloorGroups(User user)
        {
            return user.FloorGroups?
                   .Select(g => new GroupRef
                   {
                       Address      = g.FloorGroupNumber,
                       PanelAddress = g.ChUnit
                   }).ToDictionary(r => r.PanelAddress) ?? new Dictionary<long, GroupRef>();
        }

        /// <summary>
        /// Same shape again for alarm groups: keyed by ChUnit, one per panel, empty when the user
        /// has none.
        /// </summary>
        private static IDictionary<long, GroupRef> GetAlarmGroups(User user)
        {
            return user.AlarmGroups?
                   .Select(g => new GroupRef
                   {
                       Address      = g.AlarmGroupNumber,
                       PanelAddress = g.ChUnit
                   }).ToDictionary(r => r.PanelAddress) ?? new Dictionary<long, GroupRef>();
        }

        /// <summary>
        /// Returns a deferred sequence; each call to GetPanelContext happens only when
        /// TransformData enumerates it.
        /// </summary>
        private IEnumerable<PanelContext> GetAllPanelContext(IList<DeviceConfiguration> deviceConfigurations)
        {
            return deviceConfigurations.Select(GetPanelContext);
        }

        private PanelContext GetPanelContext(DeviceConfiguration deviceConfig)
        {
            // The resolved zone's Id is used both as the context's IANA name and, below, as the
            // device set's time zone.
            var timezone = CtDateTimeZone.Create(deviceConfig.Panel.Properties.PanelTimeZone);

            var challengerContext = new PanelContext
            {
                Timezone    = new Models.Timezone { IanaName = timezone.Id },
                NodeType    = deviceConfig.Panel.Properties.NodeType,
                Devices     = DeviceTransformer.Transform(deviceConfig),
                DoorGroups  = GetDoorGroups(deviceConfig),
                FloorGroups = GetFloorGroups(deviceConfig),
                AreaGroups  = GetAreaGroups(deviceConfig),
                AlarmGroups = GetAlarmGroups(deviceConfig),
                Calendars   = GetCalendars(deviceConfig)
            };

            // The device set receives the same list instances as the context, not copies, so a
            // later change to a context group list is also seen through Devices.
            challengerContext.Devices.IanaTimezone = timezone.Id;
            challengerContext.Devices.AreaGroups = challengerContext.AreaGroups;
            challengerContext.Devices.AlarmGroups = challengerContext.AlarmGroups;
            challengerContext.Devices.DoorGroups = challengerContext.DoorGroups;
            challengerContext.Devices.FloorGroups = challengerContext.FloorGroups;
            
            return challengerContext;
        }

        private IList<DoorGroupModel> GetDoorGroups(DeviceConfiguration deviceConfig)
        {
            // Each mapping row becomes one door entry carrying its group unit, item number as
            // Address, and its Timezone value as CalendarAddress.
            DoorGroupModel CreateDoorGroup(DoorGroup doorGroup)
            {
                return new DoorGroupModel
                {
                    Address      = doorGroup.Properties.DoorGroupNumber,
                    PanelAddress = doorGroup.Properties.ChUnit,
                    Name         = doorGroup.Properties.DoorGroupDescription,
                    Doors = doorGroup.DoorGroupMapping.Select(r => new AccessGroupMapModel()
                    {
                        GroupUnit    = r.GroupUnit,
                        Address      = r.ItemNumber,
                        CalendarAddress = r.Timezone
                    }).ToList()
                };
            }

            // Only deviceConfig is null-checked; a null configuration yields an empty list.
            return deviceConfig?.DoorGroups.Select(CreateDoorGroup).ToList() ?? new List<DoorGroupModel>();
        }
        
                
        private IList<FloorGroupModel> GetFloorGroups(DeviceConfiguration deviceConfig)
        {
            // Mirrors the door group mapping, using FloorGroupMappings rows for the Floors list.
            FloorGroupModel CreateFloorGroup(FloorGroup floorGroup)
            {
                return new FloorGroupModel
                {
                    Address      = floorGroup.Properties.FloorGroupNumber,
                    PanelAddress = floorGroup.Properties.ChUnit,
                    Name         = floorGroup.Properties.FloorGroupDescription,
                    Floors = floorGroup.FloorGroupMappings.Select(r => new AccessGroupMapModel()
                    {
                        GroupUnit    = r.GroupUnit,
                        Address      = r.ItemNumber,
                        CalendarAddress = r.Timezone
                    }).ToList()
                };
            }

            // A null configuration yields an empty list, as for door groups.
            return deviceConfig?.FloorGroups.Select(CreateFloorGroup).ToList() ?? new List<FloorGroupModel>();
        }

        private IList<AreaGroupModel> GetAreaGroups(DeviceConfiguration deviceConfig)
        {
            // Copies each area mapping's number, its Arm, Disarm and Reset values, and AreaToTime
            // as Time.
            AreaGroupModel CreateAreaGroup(AreaGroup areaGroup)
            {
                return new AreaGroupModel
                {
                    Name         = areaGroup.Properties.AreaGroupDescription,
                    Address      = areaGroup.Properties.AreaGroupNumber,
                    PanelAddress = areaGroup.Properties.ChUnit,
                    Areas        = areaGroup.AreaMappings.Select(ag => new AreaGroupMapModel
                    {
                        AreaNumber = ag.AreaNumber,
                        Arm        = ag.Arm,
                        Disarm     = ag.Disarm,
                        Reset      = ag.Reset,
                        Time       = ag.AreaToTime
                    }).ToList()
                };
            }

            // A null configuration yields an empty list, as for the other group kinds.
            return deviceConfig?.AreaGroups.Select(CreateAreaGroup).ToList() ?? new List<AreaGroupModel>();
        }

        private IList<AlarmGroupModel> GetAlarmGroups(DeviceConfiguration deviceConfig)
        {
            if (deviceConfig != null)
            {
                // AreaType picks which field receives AreaNumber: 0x02 fills Area, 0x0f fills
                // AreaGroup, and any other type leaves both null. Example: AreaType 0x0f with
                // AreaNumber 3 gives AreaGroup 3 and Area null. A missing Timezone becomes
                // CalendarAddress 0.
                return deviceConfig.AlarmGroups.Select(alarmGroup => new AlarmGroupModel
                {
                    Name = alarmGroup.Properties.AlarmGroupDescription,
                    Address = alarmGroup.Properties.AlarmGroupNumber,
                    PanelAddress = alarmGroup.Properties.ChUnit,
                    Area = alarmGroup.Properties.AreaType == 0x02 ? alarmGroup.Properties.AreaNumber : null,
                        AreaGroup = alarmGroup.Properties.AreaType == 0x0f ? alarmGroup.Properties.AreaNumber : null,
                        CalendarAddress = alarmGroup.Properties.Timezone ?? 0,
                    AlarmProperties = CreateAlarmGroupProperties(alarmGroup)
                }).ToList();
            }

            return new List<AlarmGroupModel>();
        }

        /// <summary>
        /// Copies each nullable permission and menu flag one to one onto the model, turning every
        /// missing value into false, so an alarm group with no flags set grants nothing. Several
        /// targets take differently named sources: Reset, Arm, Disarm and Time come from the
        /// Ag-prefixed fields, and UserCategory1 comes from AutoArm.
        /// </summary>
        private AlarmGroupProperties CreateAlarmGroupProperties(AlarmGroup alarmGroup)
        {
            var ap = alarmGroup.Properties;
            return new AlarmGroupProperties
            {
                RemoteAccess = ap.RemoteAccess ?? false,
                AlarmControl = ap.AlarmControl ?? false,
                Reset = ap.AgReset ?? false,
                Arm = ap.AgArm ?? false,
                ResetSystemAlarms = ap.ResetSystemAlarms ?? false,
                UserAlarmGroup = ap.UserAlarmGroup ?? false,
                Prompt = ap.Prompt ?? false,
                Duress = ap.Duress ?? false,
                AutoIsolate = ap.AutoIsolate ?? false,
                ForceArming = ap.ForceArming ?? false,
                PreventForceDisarm = ap.PreventForceDisarm ?? false,
                Disarm = ap.AgDisarm ?? false,
                PreventArms = ap.PreventArms ?? false,
                DisableAutoDeisolate = ap.DisableAutoDeisolate ?? false,
                Time = ap.AgTime ?? false,
                Deadman = ap.Deadman ?? false,
                UserCategory1 = ap.AutoArm ?? false,
                UserCategory2 = ap.UserCat2 ?? false,
                UserCategory3 = ap.UserCat3 ?? false,
                UserCategory4 = ap.UserCat4 ?? false,
                UserCategory5 = ap.UserCat5 ?? false,
                UserCategory6 = ap.UserCat6 ?? false,
                UserCategory7 = ap.UserCat7 ?? false,
                UserCategory8 = ap.UserCat8 ?? false,
                
                // menu properties
                MenuPanelStatus = ap.MenuPanelStatus ?? false,
                MenuInputsUnsealed = ap.MenuInputsUnsealed ?? false,
                MenuInputInAlarm = ap.MenuInputInAlarm ?? false,
                MenuInputIsolated = ap.MenuInputIsolated ?? false,
                MenuHistory = ap.MenuHistory ?? false,
                MenuTestReports = ap.MenuTestReports ?? false,
                MenuService = ap.MenuService ?? false,
                MenuFileCounters = ap.MenuFileCounters ?? false,
                MenuInputText = ap.MenuInputText ?? false,
                MenuIsolate = ap.MenuIsolate ?? false,
                MenuDeisolate = ap.MenuDeisolate ?? false,
                MenuTestInput = ap.MenuTestInput ?? false,
                MenuStartAutoTest = ap.MenuStartAutoTest ?? false,
                MenuProgramUsers = ap.MenuProgramUsers ?? false,
                MenuTimeAndDate = ap.MenuTimeAndDate ?? false,
                MenuIsolateDeisolateRasDgp = ap.MenuIsolateDeisolateRasDgp ?? false,
                MenuEnableDisableService = ap.MenuEnableDisableService ?? false,
                MenuResetCamera = ap.MenuResetCamera ?? false,
                MenuInstaller = ap.MenuInstaller ?? false,
                MenuDoorLiftGroup = ap.MenuDoorLiftGroup ?? false,
                MenuHolidays = ap.MenuHolidays ?? false,
                MenuOpenDoor = ap.MenuOpenDoor ?? false,
                MenuLockUnlockEnableDisable = ap.MenuLockUnlockEnableDisable ?? false,
                MenuAutomation = ap.MenuAutomation ?? false,                
            };
        }

        /// <summary>
        /// One calendar per source time zone, addressed by its TimeZoneNumber. A null configuration
        /// gives an empty list, but a time zone with null Intervals gives a calendar whose
        /// TimeIntervals is null rather than empty.
        /// </summary>
        private IList<CalendarModel> GetCalendars(DeviceConfiguration deviceConfig)
        {
            CalendarModel CreateCalendar(Timezone timezone)
            {
                return new CalendarModel
                {
                    Address = timezone.Properties.TimeZoneNumber,
                    Name    = timezone.Properties.ChTimeZoneDesc,
                    TimeIntervals = timezone.Intervals?.Select(interval => new TimeInterval
                    {
                        From     = interval.BeginTime,
                        To       = interval.EndTime,
                        Days     = GetDays(interval),
                        Holidays = GetHolidays(interval)
                    }).ToList()
                };
            }

            return deviceConfig?.Timezones.Select(CreateCalendar).ToList() ?? new List<CalendarModel>();
        }

        /// <summary>
        /// Adds one DayOfWeek per true flag, so an interval with every day false yields an empty
        /// set. Example: Monday and Friday true give {Monday, Friday}.
        /// </summary>
        private static HashSet<DayOfWeek> GetDays(TimezoneInterval interval)
        {
            var days = new HashSet<DayOfWeek>();
            if (interval.Monday)
            {
                days.Add(DayOfWeek.Monday);
            }

            if (interval.Tuesday)
            {
                days.Add(DayOfWeek.Tuesday);
            }

            if (interval.Wednesday)
            {
                days.Add(DayOfWeek.Wednesday);
            }

            if (interval.Thursday)
            {
                days.Add(DayOfWeek.Thursday);
            }

            if (interval.Friday)
            {
                days.Add(DayOfWeek.Friday);
            }

            if (interval.Saturday)
            {
                days.Add(DayOfWeek.Saturday);
            }

            if (interval.Sunday)
            {
                days.Add(DayOfWeek.Sunday);
            }

            return days;
        }

        /// <summary>
        /// Adds one Holiday value for each of the eight true holiday flags; with none set the
        /// result is an empty set, not null.
        /// </summary>
        private static HashSet<Holiday> GetHolidays(TimezoneInterval interval)
        {
            var holidays = new HashSet<Holiday>();
            if (interval.Holiday1)
            {
                holidays.Add(Holiday.Holiday1);
            }

            if (interval.Holiday2)
            {
                holidays.Add(Holiday.Holiday2);
            }

            if (interval.Holiday3)
            {
                holidays.Add(Holiday.Holiday3);
            }

            if (interval.Holiday4)
            {
                holidays.Add(Holiday.Holiday4);
            }

            if (interval.Holiday5)
            {
                holidays.Add(Holiday.Holiday5);
            }

            if (interval.Holiday6)
            {
                holidays.Add(Holiday.Holiday6);
            }

            if (interval.Holiday7)
            {
                holidays.Add(Holiday.Holiday7);
            }

            if (interval.Holiday8)
            {
                holidays.Add(Holiday.Holiday8);
            }

            return holidays;
        }
    }
}
