namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Container for all the alarm group bitfields
    /// </summary>
    public class AlarmGroupProperties
    {
        /// <summary>
        /// Allow or prevent an operator to remote access alarms
        /// </summary>
        /// <value>
        /// Is the remote access field set
        /// </value>
        public bool RemoteAccess { get; set; }

        /// <summary>
        /// Allow or prevent an operator to access an alarm
        /// </summary>
        /// <value>
        /// Is the prevent alarm field set
        /// </value>
        public bool AlarmControl { get; set; }

        /// <summary>
        /// Allow or prevent an operator to reset an alarm
        /// </summary>
        /// <value>
        /// Is the prevent reset field set
        /// </value>
        public bool Reset { get; set; }

        /// <summary>
        /// Allow operator to arm an area
        /// </summary>
        /// <value>
        /// Is the prevent arm field set
        /// </value>
        public bool Arm { get; set; }

        /// <summary>
        /// Allow operator to reset alarms
        /// </summary>
        /// <value>
        /// Is the reset system alarms field set
        /// </value>
        public bool ResetSystemAlarms { get; set; }

        /// <summary>
        /// Restrict the alarms shown to the operator to those in their user alarm group only
        /// </summary>
        /// <value>
        /// Is the user alarm group field set
        /// </value>
        public bool UserAlarmGroup { get; set; }

        /// <summary>
        /// Prompts an operator to clear an alarm
        /// </summary>
        /// <value>
        /// Is the prompt field set
        /// </value>
        public bool Prompt { get; set; }

        /// <summary>
        /// Operator can set duress status
        /// </summary>
        /// <value>
        /// is the duress field set
        /// </value>
        public bool Duress { get; set; }

        /// <summary>
        /// Allow operator to set auto isolate status
        /// </summary>
        /// <value>
        /// Is the auto isolate field set
        /// </value>
        public bool AutoIsolate { get; set; }

        /// <summary>
        /// Allow operator to force arm area
        /// </summary>
        /// <value>
        /// Is the force arming field set
        /// </value>
        public bool ForceArming { get; set; }

        /// <summary>
        /// Prevent operator from forcing disarm an area
        /// </summary>
        /// <value>
        /// Is the prevent force disarm field set
        /// </value>
        public bool PreventForceDisarm { get; set; }

        /// <summary>
        /// Allow operator to disarm an area
        /// </summary>
        /// <value>
        /// Is the disarm field set
        /// </value>
        public bool Disarm { get; set; }

        /// <summary>
        /// Prevent operator from arming an area
        /// </summary>
        /// <value>
        /// Is the prevent arms field set
        /// </value>
        public bool PreventArms { get; set; }

        /// <summary>
        /// Disable input auto isolate
        /// </summary>
        /// <value>
        /// Is the disable auto de isolate field set
        /// </value>
        public bool DisableAutoDeisolate { get; set; }

        /// <summary>
        /// Allow operator to change time
        /// </summary>
        /// <value>
        /// Is the time field set
        /// </value>
        public bool Time { get; set; }

        /// <summary>
        /// Allow alarm to silence a deadman alarm
        /// </summary>
        /// <value>
        /// Is the deadman field set
        /// </value>
        public bool Deadman { get; set; }

        /// <summary>
        /// User category 1 flag
        /// </summary>
        /// <value>
        /// Is the user category 1 field set
        /// </value>
        public bool UserCategory1 { get; set; }

        /// <summary>
        /// User category 2 flag
        /// </summary>
        /// <value>
        /// Is the user category 2 field set
        /// </value>
        public bool UserCategory2 { get; set; }

        /// <summary>
        /// User category 3 flag
        /// </summary>
        /// <value>
        /// User category 3 flag
        /// </value>
        public bool UserCategory3 { get; set; }

        /// <summary>
        /// User category 4 flag
        /// </summary>
        /// <value>
        /// User category 4 flag
        /// </value>
        public bool UserCategory4 { get; set; }

        /// <summary>
        /// User category 5 flag
        /// </summary>
        /// <value>
        /// User category 5 flag
        /// </value>
        public bool UserCategory5 { get; set; }

        /// <summary>
        /// User category 6 flag
        /// </summary>
        /// <value>
        /// User category 6 flag
        /// </value>
        public bool UserCategory6 { get; set; }

        /// <summary>
        /// User category 7 flag
        /// </summary>
        /// <value>
        /// User category 7 flag
        /// </value>
        public bool UserCategory7 { get; set; }

        /// <summary>
        /// User category 8 flag
        /// </summary>
        /// <value>
        /// User category 8 flag
        /// </value>
        public bool UserCategory8 { get; set; }

        /// <summary>
        /// Allow operator to use Panel Status menu
        /// </summary>
        /// <value>
        /// Panel Status menu flag
        /// </value>
        public bool MenuPanelStatus { get; set; }

        /// <summary>
        /// Allow operator to use Inputs Unsealed menu
        /// </summary>
        /// <value>
        /// Inputs Unsealed menu flag
        /// </value>
        public bool MenuInputsUnsealed { get; set; }

        /// <summary>
        /// Allow operator to use Input In Alarm menu
        /// </summary>
        /// <value>
        /// Inputs In Alarm menu flag
        /// </value>
        public bool MenuInputInAlarm { get; set; }

        /// <summary>
        /// Allow operator to use Input Isolated menu
        /// </summary>
        /// <value>
        /// Input Isolated menu flag
        /// </value>
        public bool MenuInputIsolated { get; set; }

        /// <summary>
        /// Allow operator to use History menu
        /// </summary>
        /// <value>
        /// History Menu flag
        /// </value>
        public bool MenuHistory { get; set; }

        /// <summary>
        /// Allow operator to use Test Reports menu
        /// </summary>
        /// <value>
        /// Test Reports menu flag
        /// </value>
        public bool MenuTestReports { get; set; }

        /// <summary>
        /// Allow operator to use Service menu
        /// </summary>
        /// <value>
        /// Service menu flag
        /// </value>
        public bool MenuService { get; set; }

        /// <summary>
        /// Allow operator to use File Counters menu
        /// </summary>
        /// <value>
        /// File Counters menu flag
        /// </value>
        public bool MenuFileCounters { get; set; }

        /// <summary>
        /// Allow operator to use Input Text menu
        /// </summary>
        /// <value>
        /// Input Text menu flag
        /// </value>
        public bool MenuInputText { get; set; }

        /// <summary>
        /// Allow operator to use Isolate menu
        /// </summary>
        /// <value>
        /// Isolate menu flag
        /// </value>
        public bool MenuIsolate { get; set; }

        /// <summary>
        /// Allow operator to use Deisolate menu
        /// </summary>
        /// <value>
        /// Deisolate menu flag
        /// </value>
        public bool MenuDeisolate { get; set; }

        /// <summary>
        /// Allow operator to use Test Input menu
        /// </summary>
        /// <value>
        /// Test Input menu flag
        /// </value>
        public bool MenuTestInput { get; set; }

        /// <summary>
        /// Allow operator to use Start auto Test menu
        /// </summary>
        /// <value>
        /// Start Auto Test menu flag
        /// </value>
        public bool MenuStartAutoTest { get; set; }

        /// <summary>
        /// Allow operator to use Program Users menu
        /// </summary>
        /// <value>
        /// Program Users menu flag
        /// </value>
        public bool MenuProgramUsers { get; set; }

        /// <summary>
        /// Allow operator to use Time and Date menu
        /// </summary>
        /// <value>
        /// Time and Date menu flag
        /// </value>
        public bool MenuTimeAndDate { get; set; }

        /// <summary>
        /// Allow operator to use Isolate/Deisolate RAS/Dgps menu
        /// </summary>
        /// <value>
        /// Isolate/Deisolate RAS/Dgps menu flag
        /// </value>
        public bool MenuIsolateDeisolateRasDgp { get; set; }

        /// <summary>
        /// Allow operator to use Enable/Disable Service menu
        /// </summary>
        /// <value>
        /// Enable/Disable Service menu flag
        /// </value>
        public bool MenuEnableDisableService { get; set; }

        /// <summary>
        /// Allow operator to use Reset Camera menu
        /// </summary>
        /// <value>
        /// Reset Camera menu flag
        /// </value>
        public bool MenuResetCamera { get; set; }

        /// <summary>
        /// Allow operator to use Installer menu
        /// </summary>
        /// <value>
        /// Installer menu flag
        /// </value>
        public bool MenuInstaller { get; set; }

        /// <summary>
        /// Allow operator to use Door/Lift Group menu
        /// </summary>
        /// <value>
        /// Door/Lift Group flag
        /// </value>
        public bool MenuDoorLiftGroup { get; set; }

        /// <summary>
        /// Allow operator to use Holidays menu
        /// </summary>
        /// <value>
        /// Holidays menu flag
        /// </value>
        public bool MenuHolidays { get; set; }

        /// <summary>
        /// Allow operator to use Open Door menu
        /// </summary>
        /// <value>
        /// Open Door menu flag
        /// </value>
        public bool MenuOpenDoor { get; set; }

        /// <summary>
        /// Allow operator to use Lock/Unlock/Enable/Disable menu
        /// </summary>
        /// <value>
        /// Lock/Unlock/Enable/Disable menu flag
        /// </value>
        public bool MenuLockUnlockEnableDisable { get; set; }

        /// <summary>
        /// Allow operator to use Automation menu
        /// </summary>
        /// <value>
        /// Automation menu flag
        /// </value>
        public bool MenuAutomation { get; set; }
    }
}
