/*
 * Maps device, access and area kinds to the category name strings used to classify equipment. Many
 * kinds share one value, so a category string cannot tell them apart: DoorController,
 * LiftController and Nac are all "AccessPanel", and every DGP and dual Wiegand model is
 * "Expander". Many field names also appear in DeviceTypeId, where each kind has its own Guid. The
 * fields are static readonly rather than const, so other assemblies read the values at run time
 * instead of copying them in at build time. BusController holds two names joined by a pipe, so a
 * plain equality check against either name alone will not match it.
 */
namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// A public class that contains device categories.
    /// </summary>
    public class DeviceCategory
    {
        #region Field members

        /// <summary>
        /// "Generic" is also the value of CommPath, CommDevice and Expander, so a comparison
        /// against Generic matches all four kinds. The Expander field holds "Generic", not
        /// "Expander". DGP and dual Wiegand models use "Expander", so they do not compare equal to
        /// Expander.
        /// </summary>
        public static readonly string Generic = "Generic";
        /// <summary>
        /// Represents the intrusion panel device type.
        /// </summary>
        public static readonly string BusController = "IntrusionAlarm|AccessControl";

        /// <summary>
        /// Represents the intrusion panel device type.
        /// </summary>
        public static readonly string Panel = "AlarmPanel";

        /// <summary>
        /// Represents the door controller device type.
        /// </summary>
        public static readonly string DoorController = "AccessPanel";

        /// <summary>
        /// Represents the lift controller device type.
        /// </summary>
        public static readonly string LiftController = "AccessPanel";

        /// <summary>
        /// Represents the auxiliary / NAC device type.
        /// </summary>
        public static readonly string Nac = "AccessPanel";

        /// <summary>
        /// Corresponds to the definition with ID <c>967939EE-1729-4ED3-A876-A97E28AA083F</c>.
        /// </summary>
        public static readonly string DualWiegandIfPanel = "Expander";

        /// <summary>
        /// Corresponds to the definition with ID <c>FE96F1F0-A56E-4ADD-ABFC-458F3CEA93C8</c>.
        /// </summary>
        public static readonly string DualWiegandIfNac = "Expander";

        /// <summary>
        /// Corresponds to the definition with ID <c>7BC88F3A-6FEF-4683-B9EC-5DDF1DFDC747</c>.
        /// This model is hidden in the programming interface as a default.
        /// </summary>
        public static readonly string UnknownDgp = "Expander";

        /// <summary>
        /// Corresponds to the definition with ID <c>BFCBD2F0-1FA4-47FB-9234-6F820393A082</c>.
        /// </summary>
        public static readonly string StandardDgpPanel = "Expander";

        /// <summary>
        /// Represents the input device type.
        /// </summary>
        public static readonly string Input = "Detector";

        /// <summary>
        /// Represents the output device type.
        /// </summary>
        public static readonly string Output = "Relay";

        /// <summary>
        /// Represents the area definition.
        /// </summary>
        public static readonly string Area = "Partition";

        /// <summary>
        /// Represents the automation zone definition.
        /// </summary>
        public static readonly string AutomationZone = "Automation";

        /// <summary>
        /// Represents a communications path device.
        /// </summary>
        public static readonly string CommPath = "Generic";

        /// <summary>
        /// Represents a communications device.
        /// </summary>
        public static readonly string CommDevice = "Generic";

        /// <summary>
        /// Represents a FilmCamera device.
        /// </summary>
        public static readonly string FilmCamera = "Camera";

        /// <summary>
        /// Corresponds to the definition with ID <c>8785DFB8-F0C7-4C89-B21E-1D65248110B2</c> (16 Out / 16 In,
        /// the leftmost model of the 32In/32Out variants combining panel and NAC).
        /// </summary>
        public static readonly string EightInputTwoOutputDgpPanel = "Expander";

        /// <summary>
        /// Corresponds to the definition with ID <c>8B95772C-D1B2-4D64-8715-0FC7D2702243</c> (32 / 32 In/Out).
        /// </summary>
        public static readonly string EightInputTwoOutputDgpNac = "Expander";

        /// <summary>
        /// Represents an expander.
        /// </summary>
        public static readonly string Expander = "Generic";

        /// <summary>
        /// Represents undetermined, a simple door.
        /// </summary>
        public static readonly string DoorSimple = "Door";

        /// <summary>
        /// Represents Challenger Bus.
        /// </summary>
        public static readonly string DoorSmartV8 = "Door";

        /// <summary>
        /// Represents an access controller with FlexIO 10 interface (Challenger door v10).
        /// </summary>
        public static readonly string DoorSmartV10 = "Door";

        /// <summary>
        /// Represents an access controller with a standard plugin-type interface.
        /// </summary>
        public static readonly string DoorStandard = "Door";

        /// <summary>
        /// Represents an access controller with Challenger V8 plugin type interface.
        /// </summary>
        public static readonly string LiftSmartV8 = "Lift";

        /// <summary>
        /// Represents an access controller with Challenger V10 FlexIO interface.
        /// </summary>
        public static readonly string LiftSmartV10 = "Lift";

        /// <summary>
        /// Represents an access controller with the Lift plugin board.
        /// </summary>
        public static readonly string LiftStandard = "Lift";

        /// <summary>
        /// Represents a lift floor pseudoentity.
        /// </summary>
        public static readonly string LiftDoor = "LiftDoor";

        /// <summary>
        /// Represents a standard lift floor pseudoentity.
        /// </summary>
        public static readonly string StandardLiftDoor = "LiftDoor";

        /// <summary>
        /// Represents a standard lift floor pseudoentity.
        /// </summary>
        public static readonly string Floor = "LiftDoor";

        /// <summary>
        /// Represents the FlexIO 8-series RAS.
        /// </summary>
        public static readonly string RasV8 = "Keypad";

        /// <summary>
        /// Represents the FlexIO 10-series RAS.
        /// </summary>
        public static readonly string RasV10 = "Keypad";

        /// <summary>
        /// Represents a standard DGP non-alarm device/programmable version.
        /// Corresponds to the device definition with ID <c>F94F4A30-D8B1-4F38-AD8A-CE5903C2CD0D</c>.
        /// </summary>
        public static readonly string StandardDgpNac = "Expander";

        /// <summary>
        /// Represents an unknown DGP non-alarm device.
        /// </summary>
        public static readonly string UnknownDgpNac = "Expander";

        /// <summary>
        /// Represents a simple denitionless input default, such as automatically created with a door.
        /// </summary>
        public static readonly string DoorInput = "Input";

        /// <summary>
        /// Represents an egress denitionless input default, such as automatically created with a door.
        /// </summary>
        public static readonly string DoorEgressInput = "Input";

        /// <summary>
        /// Represents an interlock denitionless input default, such as automatically created with a door.
        /// </summary>
        public static readonly string DoorInterlockInput = "Input";

        /// <summary>
        /// Represents a simple denitionless card reader, such as automatically created with a door.
        /// </summary>
        public static readonly string ReaderSimple = "CardReader";

        /// <summary>
        /// Represents a Smart V8 card reader, such as automatically created with a door.
        /// </summary>
        public static readonly string ReaderSmartV8 = "CardReader";

        /// <summary>
        /// Represents a standard door reader.
        /// </summary>
        public static readonly string ReaderStandardDoor = "CardReader";

        /// <summary>
        /// Represents a standard lift reader.
        /// </summary>
        public static readonly string ReaderStandardLift = "CardReader";

        /// <summary>
        /// Represents a standard access controller reader.
        /// </summary>
        public static readonly string ReaderAccessController = "CardReader";
        /// <summary>
        /// Access definition representing a group/team/collection which can be referenced in access levels.
        /// </summary>
        public static readonly string Region = "Group";

        /// <summary>
        /// Represents a group of the same items either location, operator or user groups.
        /// </summary>
        public static readonly string DeviceRef = "DeviceRef";
        #endregion
    }
}
