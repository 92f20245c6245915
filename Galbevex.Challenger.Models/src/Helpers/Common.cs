/*
 * Holds internal, inclusive address ranges for cameras, inputs, relays, doors, smart doors, lifts
 * and floors. Where the hardware has two LANs, ranges are split by LAN.
 */
namespace Galbevex.Challenger.Models.Helpers
{
    public static class Common
    {
        #region Camera addresses

        internal const int MinimalFilmCameraAddress = 1;
        internal const int MaximalFilmCameraAddress = 16;

        #endregion Camera addresses

        #region Input addresses

        /// <summary>
        /// Input ranges per LAN. 17 to 496 is 480 addresses, or 15 DGPs at 32 inputs each. 497 to
        /// 1008 is 512 addresses, or 16 DGPs.
        /// </summary>
        internal const int MinimalInputAddressOnLan1Dgp = 17;
        internal const int MaximalInputAddressOnLan1Dgp = 496;
        internal const int MinimalInputAddressOnLan2Dgp = 497;
        internal const int MaximalInputAddressOnLan2Dgp = 1008;
        internal const int MaximalInputsPerDgp = 32;

        #endregion Input addresses

        #region Relay addresses

        internal const int MinimalRelayAddress = 1;
        internal const int MaximalRelayAddress = 512;
        /// <summary>
        /// Relay ranges. 17 to 256 is 240 addresses, or 15 DGPs at 16 relays each. 257 to 512 is
        /// 256 addresses, or 16 DGPs. The overall range of 1 to 512 also covers 1 to 16, below the
        /// LAN 1 DGP block.
        /// </summary>
        internal const int MinimalRelayAddressOnLan1Dgp = 17;
        internal const int MaximalRelayAddressOnLan1Dgp = 256;
        internal const int MinimalRelayAddressOnLan2Dgp = 257;
        internal const int MaximalRelayAddressOnLan2Dgp = 512;
        internal const int MaximalRelaysPerDgp = 16;

        #endregion Relay addresses

        #region Door addresses

        /// <summary>
        /// Plain door ranges hold 16 addresses each, 1 to 16 and 65 to 80. Smart doors fill the
        /// gaps above them, 17 to 64 and 81 to 128.
        /// </summary>
        internal const int MinimalDoorAddressOnLan1 = 1;
        internal const int MaximalDoorAddressOnLan1 = 16;
        internal const int MinimalDoorAddressOnLan2 = 65;
        internal const int MaximalDoorAddressOnLan2 = 80;

        #endregion Door addresses

        #region Smart Door addresses

        /// <summary>
        /// Smart DGP ranges allow 12 DGPs per LAN, 1 to 12 and 17 to 28. At four doors each that
        /// gives 48 doors, matching the smart door spans of 17 to 64 and 81 to 128.
        /// </summary>
        internal const int MinimalSmartDoorRelativeAddress = 1;
        internal const int MaximalSmartDoorRelativeAddress = 4;
        internal const int MinimalSmartDgpAddressOnLan1 = 1;
        internal const int MaximalSmartDgpAddressOnLan1 = 12;
        internal const int MinimalSmartDgpAddressOnLan2 = 17;
        internal const int MaximalSmartDgpAddressOnLan2 = 28;
        internal const int MinimalSmartDoorAddressOnLan1 = 17;
        internal const int MaximalSmartDoorAddressOnLan1 = 64;
        internal const int MinimalSmartDoorAddressOnLan2 = 81;
        internal const int MaximalSmartDoorAddressOnLan2 = 128;
        /// <summary>
        /// Range1 and Range2 each span 64 addresses. Together they cover every plain and smart door
        /// address above: 1 to 64 for LAN 1 and 65 to 128 for LAN 2.
        /// </summary>
        internal const int MinimalDoorAddressInRange1 = 1;
        internal const int MaximalDoorAddressInRange1 = 64;
        internal const int MinimalDoorAddressInRange2 = 65;
        internal const int MaximalDoorAddressInRange2 = 128;

        #endregion Smart Door addresses

        #region Lift addresses

        internal const int MinimalLiftStandardAddress = 1;
        internal const int MaximalLiftStandardAddress = 128;
        internal const int MinimalReaderStandardLiftAddress = 1;
        internal const int MaximalReaderStandardLiftAddress = 2;

        #endregion Lift addresses

        #region Floor addresses

        internal const int MinimalFloorAddress = 1;
        internal const int MaximalFloorAddress = 64;

        #endregion Floor addresses
    }
}
