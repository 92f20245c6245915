namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// A public class that contains device type IDs.
    /// </summary>
    public class DeviceTypeId
    {
        #region Field members

        /// <summary>
        /// Represents the intrusion panel device type.
        /// </summary>
        public static readonly System.Guid BusController = new System.Guid("407862cb-c79b-46bf-8c1e-295e6bead163");

        /// <summary>
        /// Represents the intrusion panel device type.
        /// </summary>
        public static readonly System.Guid Panel = new System.Guid("a4f3d77d-c35a-4234-bcff-47ab21bf2d0d");

        /// <summary>
        /// Represents the door controller device type.
        /// </summary>
        public static readonly System.Guid DoorController = new System.Guid("e65475b9-5202-4036-b39c-bd7da59a7fcc");

        /// <summary>
        /// Represents the lift controller device type.
        /// </summary>
        public static readonly System.Guid LiftController = new System.Guid("d298df03-c7c1-41f4-8cba-ff6a154adb8a");

        /// <summary>
        /// Represents the auxiliary / NAC device type.
        /// </summary>
        public static readonly System.Guid Nac = new System.Guid("1b23e144-af79-4887-a245-3d531f1ffbc0");

        /// <summary>
        /// Corresponds to the definition with ID <c>967939EE-1729-4ED3-A876-A97E28AA083F</c>.
        /// </summary>
        public static readonly System.Guid DualWiegandIfPanel = new System.Guid("67590baf-4354-4061-93dd-cba75cf81982");

        /// <summary>
        /// Corresponds to the definition with ID <c>FE96F1F0-A56E-4ADD-ABFC-458F3CEA93C8</c>.
        /// </summary>
        public static readonly System.Guid DualWiegandIfNac = new System.Guid("B0F3C27A-D35C-4295-AA68-8D5C0A4CAA5C");

        /// <summary>
        /// Corresponds to the definition with ID <c>7BC88F3A-6FEF-4683-B9EC-5DDF1DFDC747</c>.
        /// This model is hidden in the programming interface as a default.
        /// </summary>
        public static readonly System.Guid UnknownDgp = new System.Guid("7BC88F3A-6FEF-4683-B9EC-5DDF1DFDC747");

        /// <summary>
        /// Corresponds to the definition with ID <c>BFCBD2F0-1FA4-47FB-9234-6F820393A082</c>.
        /// </summary>
        public static readonly System.Guid StandardDgpPanel = new System.Guid("857737FA-3891-461E-89D7-D4F2A708EF79");

        /// <summary>
        /// Represents the input device type.
        /// </summary>
        public static readonly System.Guid Input = new System.Guid("a6e19270-47bb-4f49-bd45-8e3b04a0b3b3");

        /// <summary>
        /// Represents the output device type.
        /// </summary>
        public static readonly System.Guid Output = new System.Guid("fc3fe57b-8158-424e-b163-56a95b323bac");

        /// <summary>
        /// Represents the area definition.
        /// </summary>
        public static readonly System.Guid Area = new System.Guid("9af33238-1fd8-4d8f-b57b-ea888524f486");

        /// <summary>
        /// Represents the automation zone definition.
        /// </summary>
        public static readonly System.Guid AutomationZone = new System.Guid("84863260-69E2-4495-B9A7-C8C5A238D70D");

        /// <summary>
        /// Represents a communications path device.
        /// </summary>
        public static readonly System.Guid CommPath = new System.Guid("7ED288EE-C28F-405A-B258-41793BA29FC9");

        /// <summary>
        /// Represents a communications device.
        /// </summary>
        public static readonly System.Guid CommDevice = new System.Guid("E7A9D648-C18B-4C38-BBE8-3123384F7050");

        /// <summary>
        /// Represents a FilmCamera device.
        /// </summary>
        public static readonly System.Guid FilmCamera = new System.Guid("2EB52326-CF1E-4B53-A41D-109EFC67A0FE");

        /// <summary>
        /// Corresponds to the definition with ID <c>8B95772C-D1B2-4D64-8715-0FC7D2702243</c>.
        /// </summary>
        public static readonly System.Guid EightInputTwoOutputDgpNac = new System.Guid("32A20201-FB14-4227-8435-50452153AA98");

        /// <summary>
        /// Corresponds to the definition with ID <c>8785DFB8-F0C7-4C89-B21E-1D65248110B2</c>.
        /// </summary>
        public static readonly System.Guid EightInputTwoOutputDgpPanel = new System.Guid("CF48944F-F4D0-49D6-BE9B-79E3C7669283");

        /// <summary>
        /// Represents an expander.
        /// </summary>
        public static readonly System.Guid Expander = new System.Guid("E7A9D648-C18B-4C38-BBE8-3123384F7050");

        /// <summary>
        /// Represents the remote access system.
        /// </summary>
        public static readonly System.Guid Ras = new System.Guid("0b6920b3-fd6e-4670-82b0-3da9dbd06a7e");

        /// <summary>
        /// Represents the remote access system.
        /// </summary>
        public static readonly System.Guid RasV8 = new System.Guid("0b6920b3-fd6e-4670-82b0-3da9dbd06a7e");

        /// <summary>
        /// Represents the remote access system.
        /// </summary>
        public static readonly System.Guid RasV10 = new System.Guid("55DAB5E7-0ABB-43E0-9658-DDC3196131FB");

        /// <summary>
        /// Represents undetermined, a simple door.
        /// </summary>
        public static readonly System.Guid DoorSimple = new System.Guid("4C892D5B-B47C-4CA4-96CA-D608E8E2B793");

        /// <summary>
        /// Represents Challenger bus door.
        /// </summary>
        public static readonly System.Guid DoorSmartV8 = new System.Guid("3eee5f2e-4543-4f11-9b70-ba3660fdd854");

        /// <summary>
        /// Corresponds to the definition with ID <c>2613098C-053A-4878-BA39-DFAAB3B950B9</c>.
        /// </summary>
        public static readonly System.Guid DoorSmartV10 = new System.Guid("2613098C-053A-4878-BA39-DFAAB3B950B9");

        /// <summary>
        /// Corresponds to the UNKNOWN 'STANDARD DOOR' IMPLEMENTOR definition with ID <c>6EE622C9-8A20-4699-BF60-6981DEC8BE07</c>.
        /// </summary>
        public static readonly System.Guid DoorStandard = new System.Guid("6EE622C9-8A20-4699-BF60-6981DEC8BE07");

        /// <summary>
        /// Corresponds to the definition with ID <c>E66D1345-65D6-499E-AC46-06DCBB1E2FF9</c>.
        /// </summary>
        public static readonly System.Guid LiftSmartV8 = new System.Guid("E66D1345-65D6-499E-AC46-06DCBB1E2FF9");

        /// <summary>
        /// Corresponds to the UNKNOWN 'STANDARD ACCESS CONTROLLER' IMPLEMENTOR definition with ID <c>5C2F7D80-6683-43C3-819A-3D58C71E49B8</c>.
        /// </summary>
        public static readonly System.Guid LiftSmartV10 = new System.Guid("5C2F7D80-6683-43C3-819A-3D58C71E49B8");

        /// <summary>
        /// Represents an access controller with the Lift plugin board.
        /// </summary>
        public static readonly System.Guid LiftStandard = new System.Guid("C20C1B6E-F867-4AC7-BC47-DC27860A1178");

        /// <summary>
        /// Represents a lift floor pseudoentity.
        /// </summary>
        public static readonly System.Guid LiftDoor = new System.Guid("C1278AB4-BA2F-49E2-9FDA-E7FDF2563E9B");

        /// <summary>
        /// Represents a standard lift floor pseudoentity.
        /// </summary>
        public static readonly System.Guid StandardLiftDoor = new System.Guid("77312D4D-226B-4E56-9387-80262ECE5F53");

        /// <summary>
        /// Represents a standard lift floor pseudoentity.
        /// </summary>
        public static readonly System.Guid Floor = new System.Guid("EB911F65-5798-48D1-95B1-0FC9AE892255");

        /// <summary>
        /// Represents a standard DGP non-alarm device.
        /// </summary>
        public static readonly System.Guid StandardDgpNac = new System.Guid("4CCA143A-A12E-4419-AE32-30E531CF35E2");

        /// <summary>
        /// Represents an unknown DGP non-alarm device.
        /// </summary>
        public static readonly System.Guid UnknownDgpNac = new System.Guid("05B737B8-1B88-4011-BB42-C9EB8AE4270C");

        /// <summary>
        /// Represents a simple denitionless input default, such as automatically created with a door.
        /// </summary>
        public static readonly System.Guid DoorInput = new System.Guid("D394F733-FB8B-4A63-B302-876C807B6B95");

        /// <summary>
        /// Represents an egress denitionless input default, such as automatically created with a door.
        /// </summary>
        public static readonly System.Guid DoorEgressInput = new System.Guid("C063A412-1D3C-4A6F-81E5-DB2053B0347C");

        /// <summary>
        /// Represents an interlock denitionless input default, such as automatically created with a door.
        /// </summary>
        public static readonly System.Guid DoorInterlockInput = new System.Guid("8620981E-0F94-41AF-9422-FC0BD62718D9");

        /// <summary>
        /// Represents a simple denitionless card reader, such as automatically created with a door.
        /// </summary>
        public static readonly System.Guid ReaderSimple = new System.Guid("3DA01004-583F-4DDA-8500-474D8D79B32E");

        /// <summary>
        /// Represents a Smart V8 card reader, such as automatically created with a door.
        /// </summary>
        public static readonly System.Guid ReaderSmartV8 = new System.Guid("9EF4669B-0327-489B-BAC2-BA639D919F6F");

        /// <summary>
        /// Represents a standard door reader.
        /// </summary>
        public static readonly System.Guid ReaderStandardDoor = new System.Guid("E9E37175-A445-4DF4-AB38-9F9BB72E1282");

        /// <summary>
        /// Represents a standard lift reader.
        /// </summary>
        public static readonly System.Guid ReaderStandardLift = new System.Guid("C7456F00-3C81-4082-8DD4-027C0CBBE0A9");

        /// <summary>
        /// Represents a standard access controller reader.
        /// </summary>
        public static readonly System.Guid ReaderAccessController = new System.Guid("BE56A61C-6385-4CC1-83ED-C1114E81285D");

        /// <summary>
        /// Access definition representing a group/team/collection which can be referenced in access levels.
        /// </summary>
        public static readonly System.Guid Region = new System.Guid("14AD81E7-5D2F-4DC9-8DE4-B805191D43EE");
        #endregion

        /// <summary>
        /// Corresponds to the definition with ID <c>7bc88f3a-6fef-4683-b9ec-5ddf1dfdc747</c>.
        /// </summary>
        public static readonly System.Guid NoModelProgrammed = new System.Guid("7bc88f3a-6fef-4683-b9ec-5ddf1dfdc747");
    }
}
