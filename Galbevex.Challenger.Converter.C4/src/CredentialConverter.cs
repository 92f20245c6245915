/*
 * Turns cards into credential sets grouped by holder. Cards without a holder are dropped. Card and
 * PIN flags are stripped where the card is unsupported, not admitted or a duplicate. What remains
 * becomes card and PIN records, with a card's PIN linked to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.C4.Extensions;
using Galbevex.Challenger.Converter.C4.Models;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;
using CredentialContainer = Galbevex.Challenger.Converter.C4.Models.CredentialContainer;
using CredentialRepository = Galbevex.Challenger.Converter.C4.Models.CredentialRepository;

namespace Galbevex.Challenger.Converter.C4
{
	internal static class CredentialConverter
	{
		internal static CredentialRepository GetCredentialRepository(
			this IEnumerable<CardModel> cardModels, string rootCompanyId)
		{
			return new CredentialRepository
			{
				CredentialContainers = cardModels.GetCredentials(rootCompanyId).ToList()
			};
		}

		private static IEnumerable<CredentialContainer> GetCredentials(
			this IEnumerable<CardModel> cardModels, string rootCompanyId)
		{
			return cardModels
				.EncapsulateCredentials()
				.FilterUnsupportedCredentials()
				.RemoveDuplicatePins()
				.Select(c => c.GetCredential(rootCompanyId));
		}

		private static CredentialContainer GetCredential(
			this CredentialWrapper credential, string ownerId)
		{
			return new CredentialContainer
			{
				HolderId = credential.CardModel.GetCardHolder().UserId,
				Credentials = credential.ToCredentials(ownerId).ToList()
			};
		}

		/// <summary>
		/// By design we have all credentials -> They always are guaranteed to have a CardHolder.
		/// The holderId decides, to which user they are assigned. 
		/// </summary>
		private static IEnumerable<CredentialWrapper> EncapsulateCredentials(
			this IEnumerable<CardModel> cardModels)
		{
			// ToList keeps one wrapper per card. The later steps enumerate the lazy filter twice,
			// and flags cleared by RemoveDuplicatePins survive only because both passes see these
			// same objects.
			return cardModels.Select(c => new CredentialWrapper(c)).Where(c => c.HasOwner)
				.ToList();
		}

		private static IEnumerable<CredentialWrapper> FilterUnsupportedCredentials(
			this IEnumerable<CredentialWrapper> credentials)
		{
			foreach (var credential in credentials.Where(c => c.HasOwner))
			{
				if (!credential.CardModel.IsCardSupported())
					credential.CredentialType &= ~CredentialType.Card;

				// A PIN is kept only when the status equals Admitted exactly.
				if (credential.CardModel.HasPin() && credential.CardStatus != CardStatus.Admitted)
					credential.CredentialType &= ~CredentialType.Pin;

				yield return credential;
			}
		}

		private static IEnumerable<CredentialWrapper> RemoveDuplicatePins(
			this IEnumerable<CredentialWrapper> credentials)
		{
			var pinCodes = new HashSet<string>();

			// The first admitted card with a given PIN keeps it and later ones lose only the PIN
			// flag. For example, with two cards using PIN 1234, the second exports just its card.
			foreach (var credential in credentials.Where(c => c.CardStatus.HasFlag(CardStatus.Admitted))
				.Where(c => c.CredentialType.HasFlag(CredentialType.Pin)))
				if (!pinCodes.Add(credential.CardModel.PinCode))
					credential.CredentialType &= ~CredentialType.Pin;

			// Returns the unconsumed input, so the filter above runs again downstream on the same
			// wrappers.
			return credentials;
		}

		private static IEnumerable<CredentialData> ToCredentials(this CredentialWrapper credential,
			string ownerId)
		{
			CredentialData cardCredential = null;

			if (credential.CredentialType.HasFlag(CredentialType.Card) && credential.CardModel.IsCardSupported())
				yield return cardCredential = credential.CardModel.ToCard(ownerId);

			if (credential.CredentialType.HasFlag(CredentialType.Pin))
			{
				var pinCredential = credential.CardModel.ToPin(ownerId);
				// Links the PIN to the card record when both are exported; a card with neither
				// flag yields an empty credential list.
				cardCredential?.LinkCredentials(pinCredential);
				yield return pinCredential;
			}
		}
	}
}
