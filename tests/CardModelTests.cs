/*
 * Checks CardModel.HasCard: format None has no card, Wiegand26 has one, and raw card data counts
 * only for some leading bit lengths, 26 passing and 49 failing here.
 */
using Galbevex.Challenger.Models;
using Xunit;

namespace Galbevex.Tests
{
    public class CardModelTests
    {
        [Fact]
        public void HasCardDependsOnFormatAndRawData()
        {
            Assert.False(new CardModel { CardFormat = CardFormat.None }.HasCard());
            Assert.True(new CardModel { CardFormat = CardFormat.Wiegand26 }.HasCard());
            Assert.False(new CardModel { CardFormat = CardFormat.RawCardData, RawCardData = "49.0.0.1.2.3.4" }.HasCard());
            var raw = new CardModel { CardFormat = CardFormat.RawCardData, RawCardData = "26.0.0.1.2.3.4" };
            Assert.True(raw.HasCard());
            // The fields after the bit length, 0.0.1.2.3.4, read as bytes from most to least
            // significant give 0x01020304 = 16909060.
            Assert.Equal(16909060UL, raw.GetRawCardData());
            Assert.Equal(26, raw.GetRawCardBitLength());
        }
    }
}
