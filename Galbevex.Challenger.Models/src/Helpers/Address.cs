/*
 * Static address arithmetic for the panel network. It holds range checks for access points, RAS
 * doors, smart doors, DGPs, lift addresses, lift readers and film camera inputs, and conversions
 * between device addresses and the DGP that owns them. Smart doors sit four per DGP from address
 * 17, inputs thirty-two per DGP and relays sixteen per DGP, both also from 17. Address 16 stands
 * for the panel itself and is held in the mutable PanelAddress field. EntryPointAbsoluteAddress
 * and EntryPointRelativeAddress convert in opposite directions over the same four-doors-per-DGP
 * layout.
 */
using System;

namespace Galbevex.Challenger.Models.Helpers
{
    /// <summary>
    /// Address boundary utility functions
    /// </summary>
    /// <remarks>
    /// Utility class contains all the routines necessary to calculate and translate the different type of addressing, 
    /// absolute and relative
    /// </remarks>
    public static class Address
    {
		/// <summary>
		/// The panel address.
		/// </summary>
		public static byte PanelAddress = 16;

		/// <summary>
		/// Finds the dgp id.
		/// </summary>
		/// <param name="address">The address.</param>
		/// <returns></returns>
		public static byte FindDgpId(int address)
        {
            // RAS doors, at addresses 1 to 16 and 65 to 80, map straight to 16 without arithmetic.
            if (RasDoorRange(address))
            {
                return (16);
            }
            else
            {
                // Four smart doors per DGP from 17: addresses 17 to 20 give 1, 21 gives 2, 64
                // gives 12, 81 gives 17 and 128 gives 28, which matches the ranges
                // IsSmartDgpAddressValid accepts.
                return((byte) (((address - 17) / 4) + 1));
            }
        }

        /// <summary>
        /// Access Point Address Range
        /// </summary>
        /// <returns>
        /// true if address falls in the Access Point Range
        /// </returns>
        /// <remarks>
        /// This addresses all meaningful access points that ar exposed to the user
        /// </remarks>
        public static bool AccessPointRange(int address)
        {
            return (address >= Common.MinimalDoorAddressInRange1 && address <= Common.MaximalDoorAddressInRange2);
        }

		/// <summary>
		/// RAS door address Range
		/// </summary>
		/// <returns>
		/// true if address falls within the RAS door address range
		/// </returns>
		/// <remarks>
		/// This is the absolute address range for RAS doors
		/// </remarks>
		public static bool RasDoorRange(int address)
        {
            return(
                (address >= Common.MinimalDoorAddressOnLan1 && address <= Common.MaximalDoorAddressOnLan1) ||
                (address >= Common.MinimalDoorAddressOnLan2 && address <= Common.MaximalDoorAddressOnLan2));
        }

		/// <summary>
		/// Smart door Address Range
		/// </summary>
		/// <param name="address">The address.</param>
		/// <returns>
		/// true if address falls within the smart door address range
		/// </returns>
		/// <remarks>
		/// This range excludes RAS doors.  Normally used for all smart doors including doors attached
		/// to TS2s
		/// </remarks>
		public static bool SmartDoorRange(int address)
        {
            // This equals 17 to 64 and 81 to 128, the same set that IsEntryPointSmartAddressValid
            // tests.
            return(
                AccessPointRange(address) && !RasDoorRange(address));
        }

        /// <summary>
        /// Gets the parent dgp address for the input.
        /// </summary>
        /// <param name="inputAddress">The input address.</param>
        /// <returns></returns>
        public static byte GetParentDgpAddressForInput(ushort inputAddress)
        {
            // Addresses outside both ranges below, including 1 to 16, stay at the panel address,
            // which is read from PanelAddress at call time.
            byte dgpAddress = Address.PanelAddress; // panel address means it is a panel input

            if (inputAddress >= Common.MinimalInputAddressOnLan1Dgp && inputAddress <= Common.MaximalInputAddressOnLan1Dgp)
            {
                // Thirty-two inputs per DGP: 17 to 48 give 1, 49 gives 2 and 496 gives 15.
                dgpAddress = (byte)(((inputAddress - 17) / Common.MaximalInputsPerDgp) + 1);
            }
            else if (inputAddress >= Common.MinimalInputAddressOnLan2Dgp && inputAddress <= Common.MaximalInputAddressOnLan2Dgp)
            {
                // Adding 2 instead of 1 steps over 16, the panel address, so 497 gives 17 and 1008
                // gives 32.
                dgpAddress = (byte)(((inputAddress - 17) / Common.MaximalInputsPerDgp) + 2);
            }

            return dgpAddress;
        }

        /// <summary>
        /// Gets the parent dgp address for the relay.
        /// </summary>
        /// <param name="relayAddress">The relay address.</param>
        /// <returns></returns>
        public static byte GetParentDgpAddressForRelay(ushort relayAddress)
        {
            byte dgpAddress = Address.PanelAddress; // panel address means it is a panel relay

            if (relayAddress >= Common.MinimalRelayAddressOnLan1Dgp && relayAddress <= Common.MaximalRelayAddressOnLan1Dgp)
            {
                // Sixteen relays per DGP: 17 to 32 give 1, 33 gives 2 and 256 gives 15.
                dgpAddress = (byte)(((relayAddress - 17) / Common.MaximalRelaysPerDgp) + 1);
            }
            else if (relayAddress >= Common.MinimalRelayAddressOnLan2Dgp && relayAddress <= Common.MaximalRelayAddressOnLan2Dgp)
            {
                // As for inputs, the extra 1 skips 16, so 257 gives 17 and 512 gives 32.
                dgpAddress = (byte)(((relayAddress - 17) / Common.MaximalRelaysPerDgp) + 2);
            }

            return dgpAddress;
        }

        /// <summary>
        /// Translates an entry / exit relative address to a door absolute address
        /// </summary>
        /// <param name="dgpAddress">Parent DGP Address</param>
        /// <param name="relativeAddress">The relative entry/exit address</param>
        /// <returns>
        /// The absolute address
        /// </returns>
        public static byte EntryPointAbsoluteAddress(ushort dgpAddress, byte relativeAddress)
        {
            int absoluteAddress = relativeAddress;
            // DGP 0 or a relative address above 4 returns the relative address unchanged.
            if (dgpAddress != 0 && relativeAddress <= Common.MaximalSmartDoorRelativeAddress)
            {
                // DGP 3 with relative 2 gives 16 + 8 + 2 = 26, and DGP 17 with relative 1 gives
                // 81.
                absoluteAddress = 16 + ((dgpAddress - 1) * 4) + relativeAddress;
            }

            return ((byte)absoluteAddress);
        }

        /// <summary>
        /// Translates a door absolute address to an entry / exit relative address
        /// </summary>
        /// <param name="dgpAddress">Dgp Address</param>
        /// <param name="absoluteAddress">The abolute address to translate</param>
        /// <returns>
        /// The relative address
        /// </returns>
        public static byte EntryPointRelativeAddress(byte dgpAddress, byte absoluteAddress)
        {
            int relativeAddress = absoluteAddress;
            // Converts only when both the DGP and the absolute address lie in the smart ranges;
            // any other pair returns the absolute address unchanged.
            if (IsSmartDgpAddressValid(dgpAddress) &&
                IsEntryPointSmartAddressValid(absoluteAddress))
            {
                // This is the inverse of the absolute formula, so DGP 3 with address 26 gives 26 -
                // 16 - 8 = 2. The result is not held to 1 to 4, so DGP 1 with address 30 gives 14.
                relativeAddress = absoluteAddress - 16 - (4 * (dgpAddress - 1));
            }

            return ((byte)relativeAddress);
        }

        /// <summary>
        /// Is this an absolute access point address
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>
        /// If the address falls within the absolute address range for standard doors
        /// </returns>
        public static bool IsEntryPointSimpleAddressValid(int address)
        {
            // Same two blocks as RasDoorRange, 1 to 16 and 65 to 80.
            return(
                (address >= Common.MinimalDoorAddressOnLan1 && address <= Common.MaximalDoorAddressOnLan1) ||
                (address >= Common.MinimalDoorAddressOnLan2 && address <= Common.MaximalDoorAddressOnLan2)
                );
        }

        /// <summary>
        /// Does the address fall in the standard dgp address range
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>
        /// If the address falls within the range specified for standard dgps
        /// </returns>
        public static bool IsSmartDgpAddressValid(int address)
        {
            // DGP numbers 1 to 12 and 17 to 28 pass; 13 to 16 fail, 16 being the panel address.
            return (
                (address >= Common.MinimalSmartDgpAddressOnLan1 && address <= Common.MaximalSmartDgpAddressOnLan1) ||
                (address >= Common.MinimalSmartDgpAddressOnLan2 && address <= Common.MaximalSmartDgpAddressOnLan2)
                );
        }

        /// <summary>
        /// Does the address fall in the range for smart doors
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>
        /// if the address falls within the range for a valid smart access point
        /// </returns>
        public static bool IsEntryPointSmartAddressValid(int address)
        {
            return (
                (address >= Common.MinimalSmartDoorAddressOnLan2 && address <= Common.MaximalSmartDoorAddressOnLan2) ||
                (address >= Common.MinimalSmartDoorAddressOnLan1 && address <= Common.MaximalSmartDoorAddressOnLan1)
                );
        }

        /// <summary>
        /// Does this address fall in the range for a standard lift address
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>
        /// if the address falls within the range for standard lift addresses
        /// </returns>
        public static bool IsStandardLiftAddressValid(byte address)
        {
            // The parameter is a byte, so only 0 and values above 128 fail.
            return(
                (address >= Common.MinimalLiftStandardAddress && address <= Common.MaximalLiftStandardAddress));
        }

        /// <summary>
        /// Does the address fall within the range for a standard lift reader address
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>
        /// if the address falls in the range for a standard lift reader address
        /// </returns>
        public static bool IsStandardLiftReaderAddressValid(int address)
        {
            // Only 1 and 2 pass.
            return(
                (address >= Common.MinimalReaderStandardLiftAddress && address <= Common.MaximalReaderStandardLiftAddress));
        }

        /// <summary>
        /// Does the address fall in the range for an input that is in the range for a film camera input
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>
        /// if the address falls within the range of film camera input addresses
        /// </returns>
        public static bool IsValidFilmCameraInput(UInt16 address)
        {
            // Only 1 to 16 inclusive pass.
            return(
                (address >= Common.MinimalFilmCameraAddress && address <= Common.MaximalFilmCameraAddress));
        }
    }
}
