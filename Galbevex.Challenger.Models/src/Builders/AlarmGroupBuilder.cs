/*
 * Assembles one AlarmGroupModel through chained calls. Each call sets a field or switches on one
 * flag in its AlarmProperties, then returns the same builder. The builder wraps a single model
 * instance, so Build hands back that instance and any later call keeps changing it. Panel linkage
 * is resolved late: a PanelModel given through SetPanel is held until Build, where its Address
 * overrides any number passed to the int overload. A group left without a name gets one derived
 * from its address. PanelBuilder creates these builders, attaches its own panel first and then
 * runs the caller's configuration delegate.
 */
using System;
using System.Text.RegularExpressions;

namespace Galbevex.Challenger.Models.Builders
{
    public class AlarmGroupBuilder
    {
        /// <summary>
        /// Panel held until Build. When set, its Address wins over SetPanel(int) no matter which of
        /// the two was called last.
        /// </summary>
        private PanelModel? _panel;
        /// <summary>
        /// The one model this builder mutates and returns. Every setter writes straight into it.
        /// </summary>
        private readonly AlarmGroupModel _alarmGroupModel = new AlarmGroupModel();

        public AlarmGroupBuilder()
        {
            // Gives the flag setters a fresh AlarmGroupProperties to write into, since each of
            // them sets a member on AlarmProperties.
            _alarmGroupModel.AlarmProperties = new AlarmGroupProperties();
        }

        public AlarmGroupBuilder(string name, int address) : this()
        {
            // A null name throws here, unlike Name(), which silently ignores null or blank input.
            _alarmGroupModel.Name = name ?? throw new ArgumentNullException(nameof(name));
            _alarmGroupModel.Address = address;
        }

        //====== Common attributes =====
        public AlarmGroupBuilder Name(string name)
        {
            // Null, empty or whitespace names are ignored and leave the current name in place. A
            // name still blank at Build is filled in by PreBuildAdjustments.
            if (!string.IsNullOrWhiteSpace(name))
            {
                _alarmGroupModel.Name = name;
            }

            return this;
        }

        public AlarmGroupBuilder SetAddress(int address)
        {
            _alarmGroupModel.Address = address;
            return this;
        }

        public AlarmGroupBuilder Default()
        {
            // Fixes address 11 and formats the name to three digits, giving "Alarm Group 011".
            return SetAddress(11)
                .Name($"Alarm Group {11:D3}");
        }
        
        public AlarmGroupBuilder Default(int address)
        {
            // Same as Default() for any address: 5 gives "Alarm Group 005", while 1234 prints in
            // full as "Alarm Group 1234" because D3 only pads and never truncates.
            return SetAddress(address)
                .Name($"Alarm Group {address:D3}");
        }

        public AlarmGroupBuilder SetPanel(int panelAddress)
        {
            // Stores the raw number now. If a PanelModel is also given, PreBuildAdjustments
            // replaces this value at Build.
            _alarmGroupModel.PanelAddress = panelAddress;
            return this;
        }

        public AlarmGroupBuilder SetPanel(PanelModel panel)
        {
            // Only the reference is kept and its Address is read at Build, so a change to the
            // panel's address before then shows up in the result.
            _panel = panel;
            return this;
        }

        //===== Misc =====

        public AlarmGroupBuilder SetArea(int area)
        {
            _alarmGroupModel.Area = area;
            return this;
        }

        public AlarmGroupBuilder SetAreaGroup(int areaGroup)
        {
            _alarmGroupModel.AreaGroup = areaGroup;
            return this;
        }

        public AlarmGroupBuilder SetCalendar(int calendarAddress)
        {
            _alarmGroupModel.CalendarAddress = calendarAddress;
            return this;
        }

        public AlarmGroupBuilder AddTimezone(int timezoneAddress)
        {
            _alarmGroupModel.CalendarAddress = timezoneAddress;
            return this;
        }

        public AlarmGroupBuilder RemoteAccess()
        {
            // Each flag setter from here on only sets its flag to true and none clears one, so
            // flags accumulate and a repeated call has no further effect.
            _alarmGroupModel.AlarmProperties.RemoteAccess = true;
            return this;
        }

        public AlarmGroupBuilder AlarmControl()
        {
            _alarmGroupModel.AlarmProperties.AlarmControl = true;
            return this;
        }

        public AlarmGroupBuilder Reset()
        {
            _alarmGroupModel.AlarmProperties.Reset = true;
            return this;
        }

        public AlarmGroupBuilder Arm()
        {
            _alarmGroupModel.AlarmProperties.Arm = true;
            return this;
        }

        public AlarmGroupBuilder ResetSystemAlarms()
        {
            _alarmGroupModel.AlarmProperties.ResetSystemAlarms = true;
            return this;
        }

        public AlarmGroupBuilder UserAlarmGroup()
        {
            _alarmGroupModel.AlarmProperties.UserAlarmGroup = true;
            return this;
        }

        public AlarmGroupBuilder Prompt()
        {
            _alarmGroupModel.AlarmProperties.Prompt = true;
            return this;
        }

        public AlarmGroupBuilder Duress()
        {
            _alarmGroupModel.AlarmProperties.Duress = true;
            return this;
        }

        public AlarmGroupBuilder AutoIsolate()
        {
            _alarmGroupModel.AlarmProperties.AutoIsolate = true;
            return this;
        }

        public AlarmGroupBuilder ForceArming()
        {
            _alarmGroupModel.AlarmProperties.ForceArming = true;
            return this;
        }

        public AlarmGroupBuilder PreventForceDisarm()
        {
            _alarmGroupModel.AlarmProperties.PreventForceDisarm = true;
            return this;
        }

        public AlarmGroupBuilder Disarm()
        {
            _alarmGroupModel.AlarmProperties.Disarm = true;
            return this;
        }

        public AlarmGroupBuilder PreventArms()
        {
            _alarmGroupModel.AlarmProperties.PreventArms = true;
            return this;
        }

        public AlarmGroupBuilder DisableAutoDeisolate()
        {
            _alarmGroupModel.AlarmProperties.DisableAutoDeisolate = true;
            return this;
        }

        public AlarmGroupBuilder Time()
        {
            _alarmGroupModel.AlarmProperties.Time = true;
            return this;
        }

        public AlarmGroupBuilder Deadman()
        {
            _alarmGroupModel.AlarmProperties.Deadman = true;
            return this;
        }

        public AlarmGroupBuilder SetUserCategory(int category)
        {
            // Categories 1 to 8 each set their own flag. Any other value, including 0 or a
            // negative, changes nothing and the builder is still returned. Calling with 2 and then
            // 5 leaves both UserCategory2 and UserCategory5 set.
            switch (category)
            {
                case 1:
                    _alarmGroupModel.AlarmProperties.UserCategory1 = true;
                    break;

                case 2:
                    _alarmGroupModel.AlarmProperties.UserCategory2 = true;
                    break;

                case 3:
                    _alarmGroupModel.AlarmProperties.UserCategory3 = true;
                    break;

                case 4:
                    _alarmGroupModel.AlarmProperties.UserCategory4 = true;
                    break;

                case 5:
                    _alarmGroupModel.AlarmProperties.UserCategory5 = true;
                    break;

                case 6:
                    _alarmGroupModel.AlarmProperties.UserCategory6 = true;
                    break;

                case 7:
                    _alarmGroupModel.AlarmProperties.UserCategory7 = true;
                    break;

                case 8:
                    _alarmGroupModel.AlarmProperties.UserCategory8 = true;
                    break;
            }

            return this;
        }

        //============ Menu Options 1 =========
        public AlarmGroupBuilder MenuPanelStatus()
        {
            _alarmGroupModel.AlarmProperties.MenuPanelStatus = true;
            return this;
        }

        public AlarmGroupBuilder MenuInputsUnsealed()
        {
            _alarmGroupModel.AlarmProperties.MenuInputsUnsealed = true;
            return this;
        }

        public AlarmGroupBuilder MenuInputInAlarm()
        {
            _alarmGroupModel.AlarmProperties.MenuInputInAlarm = true;
            return this;
        }

        public AlarmGroupBuilder MenuInputIsolated()
        {
            _alarmGroupModel.AlarmProperties.MenuInputIsolated = true;
            return this;
        }

        public AlarmGroupBuilder MenuHistory()
        {
            _alarmGroupModel.AlarmProperties.MenuHistory = true;
            return this;
        }

        public AlarmGroupBuilder MenuTestReports()
        {
            _alarmGroupModel.AlarmProperties.MenuTestReports = true;
            return this;
        }

        public AlarmGroupBuilder MenuService()
        {
            _alarmGroupModel.AlarmProperties.MenuService = true;
            return this;
        }

        public AlarmGroupBuilder MenuFileCounters()
        {
            _alarmGroupModel.AlarmProperties.MenuFileCounters = true;
            return this;
        }

        //========== Menu Options 2 ============

        public AlarmGroupBuilder MenuInputText()
        {
            _alarmGroupModel.AlarmProperties.MenuInputText = true;
            return this;
        }

        public AlarmGroupBuilder MenuIsolate()
        {
            _alarmGroupModel.AlarmProperties.MenuIsolate = true;
            return this;
        }

        public AlarmGroupBuilder MenuDeisolate()
        {
            _alarmGroupModel.AlarmProperties.MenuDeisolate = true;
            return this;
        }

        public AlarmGroupBuilder MenuTestInput()
        {
            _alarmGroupModel.AlarmProperties.MenuTestInput = true;
            return this;
        }

        public AlarmGroupBuilder MenuStartAutoTest()
        {
            _alarmGroupModel.AlarmProperties.MenuStartAutoTest = true;
            return this;
        }

        public AlarmGroupBuilder MenuProgramUsers()
        {
            _alarmGroupModel.AlarmProperties.MenuProgramUsers = true;
            return this;
        }

        public AlarmGroupBuilder MenuTimeAndDate()
        {
            _alarmGroupModel.AlarmProperties.MenuTimeAndDate = true;
            return this;
        }

        public AlarmGroupBuilder MenuIsolateDeisolateRasDgp()
        {
            _alarmGroupModel.AlarmProperties.MenuIsolateDeisolateRasDgp = true;
            return this;
        }

        public AlarmGroupBuilder MenuEnableDisableService()
        {
            _alarmGroupModel.AlarmProperties.MenuEnableDisableService = true;
            return this;
        }

        public AlarmGroupBuilder MenuResetCamera()
        {
            _alarmGroupModel.AlarmProperties.MenuResetCamera = true;
            return this;
        }

        public AlarmGroupBuilder MenuInstaller()
        {
            _alarmGroupModel.AlarmProperties.MenuInstaller = true;
            return this;
        }

        public AlarmGroupBuilder MenuDoorLiftGroup()
        {
            _alarmGroupModel.AlarmProperties.MenuDoorLiftGroup = true;
            return this;
        }

        public AlarmGroupBuilder MenuHolidays()
        {
            _alarmGroupModel.AlarmProperties.MenuHolidays = true;
            return this;
        }

        public AlarmGroupBuilder MenuOpenDoor()
        {
            _alarmGroupModel.AlarmProperties.MenuOpenDoor = true;
            return this;
        }

        public AlarmGroupBuilder MenuLockUnlockEnableDisable()
        {
            _alarmGroupModel.AlarmProperties.MenuLockUnlockEnableDisable = true;
            return this;
        }

        public AlarmGroupBuilder MenuAutomation()
        {
            _alarmGroupModel.AlarmProperties.MenuAutomation = true;
            return this;
        }

        public AlarmGroupModel Build()
        {
            // Runs the fixups on the shared instance and returns it. A second Build call returns
            // the same object, not a copy, after running the fixups again.
            PreBuildAdjustments();
            return _alarmGroupModel;
        }

        private void PreBuildAdjustments()
        {
            // Only a panel object overrides PanelAddress. Without one, the value from
            // SetPanel(int), or whatever the model started with, stays.
            if (_panel != null)
            {
                _alarmGroupModel.PanelAddress = _panel.Address;
            }

            // The fallback uses a different pattern from Default(): address 11 yields "AlarmGroup
            // #011" rather than "Alarm Group 011".
            if (string.IsNullOrWhiteSpace(_alarmGroupModel.Name))
            {
                _alarmGroupModel.Name = $"AlarmGroup #{_alarmGroupModel.Address:D3}";
            }
        }
    }
}
