/*
 * Wraps a card with mutable flags seeded from whether it has a PIN or card, plus a copy of its
 * status. The converter's filters can then strip credentials without changing the card.
 */
using Galbevex.Challenger.Converter.C4.Extensions;
using Galbevex.Challenger.Models;

namespace Galbevex.Challenger.Converter.C4
{
	internal class CredentialWrapper
	{
		public CredentialWrapper(CardModel cardModel)
		{
			CardModel = cardModel;
			if (CardModel.HasPin()) CredentialType |= CredentialType.Pin;
			if (CardModel.HasCard()) CredentialType |= CredentialType.Card;
			CardStatus = cardModel.CardStatus;
		}

		internal CardModel CardModel { get; }
		internal bool HasOwner => CardModel.GetCardHolder() is not null;
		internal CredentialType CredentialType { get; set; }
		internal CardStatus CardStatus { get; set; }
	}
}
