/*
 * Maps the export's card rows to Challenger card models. A card with a user id gets that user as
 * its one holder on the card's Challenger unit; a card without one gets an empty holder list.
 */
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.CtPlus;

namespace Galbevex.Challenger.Converter.CtPlus.Extensions
{
    public static class CardExtensions
    {
        public static IEnumerable<CardModel> ToModels(this IList<Card> cards)
        {
            return cards.Select(ToModel);
        }

        public static CardModel ToModel(this Card card)
        {
            var holders = new List<CardHolder>();
            if (card.UserId.HasValue)
            {
                holders.Add(new CardHolder
                {
                    UserId = card.UserId.Value,
                    ChallengerUnit = card.ChUnit.HasValue ? new List<long> { card.ChUnit.Value } : new List<long>()
                });
            }

            return new CardModel
            {
                UserId       = card.UserId,
                CardHolders  = new CardHolders(holders),
                FacilityId   = card.FacilityId,
                SiteCode     = card.SiteCode,
                CardNumber   = card.CardNumber,
                PinCode      = card.PinCode,
                CardFormatId = card.CardFormatId,
                CardFormat   = (CardFormat)(card.CardFormatId ?? 0),
                CardStatus   = (CardStatus)card.CardStatus,
                Description  = card.CardDescription,
                RawCardData  = card.RawCardData
            };
        }
    }
}
