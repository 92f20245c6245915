/*
 * Card record that links a card to its user, holders and panels and decides whether it counts as
 * provisioned. The card format selects the test: no format means no card, the raw-data format
 * requires RawCardData to match the validator pattern, and any other format passes. The same
 * pattern both validates raw data and supplies its named groups: GetRawCardData packs the six byte
 * groups into a 64-bit value, and GetRawCardBitLength reads the leading bit count. Private helpers
 * turn the nullable number parts into strings for the debugger text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Card information
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class CardModel
    {
        /// <summary>
        /// Debugger display string.
        /// </summary>
        private string DebuggerDisplay
        {
            get 
            { 
                // Null facility, site or card number parts show as empty fields through the three
                // helpers below, so the field layout stays the same.
                return string.Format(
                    @"{0}: {1} | FacilityId:{2} | SiteCode:{3} | CardNumber:{4} | Status:{5} |" +
                    " Raw:{6}",
                    this.GetType().Name, this.CardFormat, this.GetFacilityIdString(),
                    this.GetSiteCodeString(), this.GetCardNumberString(), this.CardStatus,
                    this.RawCardData
                );
            }
        }

        /// <summary>
        /// Gets the facility id string.
        /// </summary>
        /// <returns>
        /// The facility identifier string.
        /// </returns>
        private string GetFacilityIdString()
        {
            // A null part yields an empty string; otherwise the number is written with ToString.
            if (this.FacilityId == null)
            {
                return string.Empty;
            }
            
            return this.FacilityId.ToString();
        }

        /// <summary>
        /// Gets the site code string.
        /// </summary>
        /// <returns>
        /// The site code string.
        /// </returns>
        private string GetSiteCodeString()
        {
            // Same empty-on-null rule as the facility id.
            if (this.SiteCode == null)
            {
                return string.Empty;
            }

            return this.SiteCode.ToString();
        }

        /// <summary>
        /// Gets the card number string.
        /// </summary>
        /// <returns>
        /// The card number string.
        /// </returns>
        private string GetCardNumberString()
        {
            if (this.CardNumber == null)
            {
                return string.Empty;
            }

            return this.CardNumber.ToString();
        }

        /// <summary>
        /// Id of the card model in the ChallengerBuilder database
        /// </summary>
        /// <value>
        /// Database id
        /// </value>
        public int Id { get; set; }

        /// <summary>
        /// User id
        /// </summary>
        /// <value>
        /// The user identifier
        /// </value>
        public int? UserId { get; set; }

        /// <summary>
        /// The card holders
        /// </summary>
        /// <value>
        /// The card holders.
        /// </value>
        public CardHolders CardHolders { get; set; }

        /// <summary>
        /// User of this card
        /// </summary>
        /// <value>
        /// The users details
        /// </value>
        public UserModel Holder { get; set; }

        /// <summary>
        /// Facility id part of the card number
        /// </summary>
        /// <value>
        /// Facility id part of the card number
        /// </value>
        public int? FacilityId { get; set; }

        /// <summary>
        /// Site Code part of the card number
        /// </summary>
        /// <value>
        /// Site code part of the card number
        /// </value>
        public int? SiteCode { get; set; }

        /// <summary>
        /// Card Number part of the card number for
        /// </summary>
        /// <value>
        /// Card number part of the card number
        /// </value>
        public int? CardNumber { get; set; }

        /// <summary>
        /// Pin code associated with this card
        /// </summary>
        /// <value>
        /// The pin
        /// </value>
        public string PinCode { get; set; }

        /// <summary>
        /// Card format id as stored in the ChallengerBuilder database
        /// </summary>
        /// <value>
        /// Card format id
        /// </value>
        public int? CardFormatId { get; set; }

        /// <summary>
        /// Status of the card
        /// </summary>
        /// <value>
        /// Card status
        /// </value>
        public CardStatus CardStatus { get; set; }

        /// <summary>
        /// User settable description
        /// </summary>
        /// <value>
        /// User description
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Card format type code used to actually set the card
        /// </summary>
        /// <value>
        /// Card format type
        /// </value>
        public CardFormat CardFormat { get; set; }

        /// <summary>
        /// Raw card data
        /// </summary>
        /// <value>
        /// The raw data
        /// </value>
        public string RawCardData { get; init; }

        /// <summary>
        /// Does this card have a pin associated with it
        /// </summary>
        /// <returns>
        /// if there is a pin
        /// </returns>
        public bool HasPin()
        {
            // Only a null or empty PinCode counts as no pin, so a string of spaces still counts as
            // a pin.
            return(
                !string.IsNullOrEmpty(this.PinCode)
                );
        } 

        /// <summary>
        /// Does this card have the minimum information to be considered a card
        /// </summary>
        /// <returns>
        /// if there is a card provisioned
        /// </returns>
        public bool HasCard()
        {
            // CardFormat.None returns before the raw data is looked at.
            if (this.CardFormat == CardFormat.None)
            {
                return(false);
            }

            bool hasCard = false;
            // Only the raw-data format depends on content; any other format counts as a card even
            // when FacilityId, SiteCode and CardNumber are all null.
            if (this.CardFormat == CardFormat.RawCardData)
            {
                // Raw-data cards need a full pattern match, not just a non-empty string.
                hasCard = this.IsRawCardDataValid();
            }
            else
            {
                hasCard = true;
            }

            return(hasCard);
        }
        /// <summary>
        /// Is the raw card data valid
        /// </summary>
        /// <returns>
        /// If the raw card data is valid
        /// </returns>
        public bool IsRawCardDataValid()
        {
            // The empty check comes first, so Match is never run on a null string; the pattern is
            // anchored at both ends, so extra text before or after the seven fields makes it fail.
            return(
                !string.IsNullOrEmpty(this.RawCardData) &&
                RawCardDataValidator.Match(this.RawCardData).Success
                );
        }
        
        /// <summary>
        /// Gets the raw card data as an 64 bit number
        /// </summary>
        /// <returns>
        /// The raw card data
        /// </returns>
        public UInt64 GetRawCardData()
        {
            UInt64 cardData = 0;
            // Invalid or missing raw data leaves the result at 0.
            if (this.IsRawCardDataValid())
            {
                // The pattern is matched a second time to get at the groups; the validity check
                // above guarantees that this match succeeds.
                var matches = RawCardDataValidator.Match(this.RawCardData);
                // The pattern limits each byte group to 0 to 255, so byte.Parse cannot overflow.
                // byte0, the last field in the text, goes to index 0, and the two top bytes stay
                // zero, so the value fits in 48 bits.
                byte[] byteArray = new byte[sizeof(UInt64)] {
                    byte.Parse(matches.Groups["byte0"].Value),
                    byte.Parse(matches.Groups["byte1"].Value),
                    byte.Parse(matches.Groups["byte2"].Value),
                    byte.Parse(matches.Groups["byte3"].Value),
                    byte.Parse(matches.Groups["byte4"].Value),
                    byte.Parse(matches.Groups["byte5"].Value),
                    0,
                    0
                };
                // BitConverter reads in machine byte order. On a little-endian machine
                // "26.0.0.1.2.3.4" gives the bytes 4,3,2,1,0,0,0,0 and the value 0x01020304, which
                // is 16909060. The bit count of 26 is not applied to the value.
                cardData = BitConverter.ToUInt64(byteArray);
            }
            return (cardData);
        }

        /// <summary>
        /// Gets the length of the raw card bit.
        /// </summary>
        /// <returns>
        /// The raw card bit length.
        /// </returns>
        public UInt16 GetRawCardBitLength()
        {
            UInt16 length = 0;
            if (this.IsRawCardDataValid())
            {
                // The pattern only admits 1 to 48 in the bits group, so this parse always
                // succeeds; "26.0.0.1.2.3.4" returns 26, and invalid data returns 0.
                length = UInt16.Parse(RawCardDataValidator.Match(this.RawCardData).Groups["bits"].Value);
            }
            return(length);
        }

        /// <summary>
        /// Panels which this cards is assigned to
        /// </summary>
        /// <value>
        /// List of assigned panels
        /// </value>
        public IList<PanelModel> Panels { get; set; } = new List<PanelModel>();

        /// <summary>
        /// Regular expression to validate the raw card data string based on what the Challenger panel can support
        /// </summary>
        private static readonly Regex RawCardDataValidator = new Regex(
            // bit length (1-48) followed by six bytes
            @"^(?<bits>[1-9]|[1-3][0-9]|4[0-8])\." +
            "(?<byte5>[0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])" +
            @"\.(?<byte4>[0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])" +
            @"\.(?<byte3>[0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])" +
            @"\.(?<byte2>[0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])" +
            @"\.(?<byte1>[0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])" +
            @"\.(?<byte0>[0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$"
        );
    }

    public enum CardFormat
    {
        None = 0,
        RawCardData = 1,

        Galbevex27            = 2,
        Wiegand26          = 3,
        Hughes34           = 4,
        HidCorporate1000   = 5,
        Hid37              = 6,
        K32                = 7,
        C36                = 8,
        IndalaAsc26        = 9,
        IndalaAsc27        = 10,
        Wiegand32          = 11,
        Wiegand27          = 12,
        Corporate1000_48   = 13,
        HidIscs38          = 14,
        Verex36            = 15,
        Verex40            = 16,

        // Names the C4 converter uses for the same formats.
        CardHid37          = Hid37,
        Galbevex29         = Wiegand27,
        Corporate48        = Corporate1000_48,
        CardHidIscs38      = HidIscs38,
        Corporate35        = HidCorporate1000,
    }

    /// <summary>
    /// No explicit values, so Active is 0, Void 1 and Lost 2.
    /// </summary>
    public enum CardStatus
    {
        Active,
        Void,
        Lost,

        // Names the C4 converter uses for the same statuses.
        Enabled = Active,
        Admitted = Active,
        Disabled = Void,
    }
}
