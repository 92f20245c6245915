/*
 * Converts card models into card and PIN credential records for a given owner, tied to the card's
 * first holder. A card yields a card credential when it has one, and a PIN credential when its PIN
 * has not been seen before in the process. When both are produced they share a #CombinationId.
 * Card properties cover name, status, code, facility code and a type string, with a raw-data path
 * for valid raw cards. Format and status values without a mapping raise
 * ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.C4.Security.Cryptography;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Extensions
{
    internal static class CredentialExtensions
    {
        /// <summary>
        /// Static, so PIN uniqueness is tracked across every card converted in the process: the
        /// first card with a given PIN gets the PIN credential, and later cards with the same PIN
        /// get none.
        /// </summary>
        static readonly PinRepository _pinRepository = new PinRepository();

        internal static CardHolder GetCardHolder(this CardModel cardModel)
        {
            // Takes the first holder only, and returns null when the card or its CardHolders is
            // null or there is no holder.
            var holder = cardModel?.CardHolders?.Holders.FirstOrDefault();
            if (holder == null)
                return holder;

            return holder;
        }

        /// <summary>
        /// Lazy iterator: nothing, including PIN registration, happens until enumeration.
        /// Enumerating a second time creates new ids and skips the PIN because it is already
        /// registered, so enumerate once.
        /// </summary>
        public static IEnumerable<CredentialData> ToCredentials(this CardModel cardModel, string ownerId)
        {
            CredentialData cardCredential = null;
            if (cardModel.HasCard())
            {
                cardCredential = cardModel.ToCard(ownerId);
                yield return cardCredential;
            }

            if (cardModel.HasPin() && _pinRepository.IsPinUnique(cardModel.PinCode))
            {
                _pinRepository.AddPin(cardModel.PinCode);
                var pinCredential = cardModel.ToPin(ownerId);
                // The card was yielded earlier, but its Properties dictionary is the one the
                // consumer received, so the id added here shows up there too; with no card, the
                // PIN stands alone.
                cardCredential?.LinkCredentials(pinCredential);
                yield return pinCredential;
            }
        }

        internal static void LinkCredentials(this CredentialData credential1, CredentialData credential2)
        {
            var combinationId = Guid.NewGuid().ToString();
            credential1.Properties["#CombinationId"] = combinationId;
            credential2.Properties["#CombinationId"] = combinationId;
        }

        /// <summary>
        /// Every build stores the decrypted value as the PIN credential's Code.
        /// </summary>
        internal static void DecryptPin(ref string pin)
        {
            pin = Crypto.Instance.Decrypt(pin);
        }

        internal static CredentialData ToPin(this CardModel cardModel, string ownerId)
        {
            if (cardModel == null)
                return null;

            // Expects at least one holder, since GetCardHolder returns null otherwise.
            var result = new CredentialData
            {
                ChallengerHolderId = cardModel.GetCardHolder().UserId,
                Id = Guid.NewGuid().ToString(),
                OwnerId = ownerId,
                CategoryId = "Pin",
                Properties = new Dictionary<string, object>()
            };


            var pin = cardModel.PinCode;
            DecryptPin(ref pin);

            result.Properties.Add("Code", pin);
            return result;
        }

        internal static CredentialData ToCard(this CardModel cardModel, string ownerId)
        {
            if (cardModel == null)
                return null;

            var card = new CredentialData
            {
                ChallengerHolderId = cardModel.GetCardHolder().UserId,
                Id = Guid.NewGuid().ToString(),
                OwnerId = ownerId,
                CategoryId = "Card",
                Properties = new Dictionary<string, object>()
            };

            card.Properties.Add("Name", cardModel.Description);
            card.Properties.Add("Status", cardModel.CardStatus.ToStatusString());
            // Valid raw cards are written as raw data with a "RAW n" type, where n is the bit
            // length. Every other card takes the else branch, where a raw card with invalid data
            // or a None format throws from ToCardFormatString.
            if (cardModel.CardFormat == CardFormat.RawCardData && IsCardSupported(cardModel))
            {
                card.Properties.Add("CardCode", cardModel.GetRawCardData().ToString());
                card.Properties.Add("CardType", $"RAW {cardModel.GetRawCardBitLength()}");
            }
            else
            {
                // Number and site code are optional, and their keys are left out when null.
                if (cardModel.CardNumber != null)
                    card.Properties.Add("CardCode", cardModel.CardNumber.Value.ToString());
                if (cardModel.SiteCode != null)
                    card.Properties.Add("FacilityCode", cardModel.SiteCode.Value.ToString());
                card.Properties.Add("CardType", cardModel.CardFormat.ToCardFormatString());
            }

            return card;
        }

        private static string ToCardFormatString(this CardFormat cardFormat)
        {
            switch (cardFormat)
            {
                case CardFormat.Galbevex27:
                    return "Galbevex 27";
                case CardFormat.Wiegand26:
                    return "Wiegand 26";
                case CardFormat.CardHid37:
                    return "CARD HID 37";
                case CardFormat.Wiegand32:
                    return "Wiegand 32";
                case CardFormat.Galbevex29:
                    return "Wiegand 27";
                case CardFormat.Corporate48:
                    return "Corporate 1000 48";
                case CardFormat.CardHidIscs38:
                    return "CARD HID ISCS 38";
                case CardFormat.Corporate35:
                    return "Corporate 1000 35";
                case CardFormat.RawCardData:
                case CardFormat.None:
                default:
                    throw new ArgumentOutOfRangeException(nameof(cardFormat), cardFormat, null);
            }
        }

        /// <summary>
        /// Checks only HasCard, without the format checks that IsCardSupported applies.
        /// </summary>
        internal static bool IsCardSupportedIn(this CardModel cardModel)
        {
            return cardModel.HasCard();
        }

        private static string ToStatusString(this CardStatus cardStatus)
        {
            switch (cardStatus)
            {
                case CardStatus.Enabled:
                    return "Enabled";
                case CardStatus.Disabled:
                    return "Disabled";
                case CardStatus.Lost:
                    return "Lost";
                default:
                    throw new ArgumentOutOfRangeException(nameof(cardStatus), cardStatus, null);
            }
        }

        internal static bool IsCardSupported(this CardModel card)
        {
            // The eight named formats are always accepted, raw data only when IsRawCardDataValid
            // holds, and anything else, including None, is rejected.
            switch (card.CardFormat)
            {
                case CardFormat.Galbevex27:
                    return true;
                case CardFormat.Wiegand26:
                    return true;
                case CardFormat.CardHid37:
                    return true;
                case CardFormat.Wiegand32:
                    return true;
                case CardFormat.Galbevex29:
                    return true;
                case CardFormat.Corporate48:
                    return true;
                case CardFormat.CardHidIscs38:
                    return true;
                case CardFormat.Corporate35:
                    return true;
                case CardFormat.RawCardData:
                    return card.IsRawCardDataValid();
                default:
                    return false;
            }
        }

        class PinRepository
        {
            readonly HashSet<string> _pinRepository = new HashSet<string>();

            /// <summary>
            /// Returns true when the PIN was already stored and false when it was just added.
            /// ToCredentials ignores the result because it checks IsPinUnique first.
            /// </summary>
            internal bool AddPin(string pin)
            {
                if (_pinRepository.Contains(pin))
                    return true;

                _pinRepository.Add(pin);
                return false;
            }

            internal bool IsPinUnique(string pin) => !_pinRepository.Contains(pin);
        }
    }
}
