/*
 * Declares card encoding formats numbered from 1, and card status values.
 */
using System;

namespace Galbevex.Challenger.Models
{
    public enum CardFormat
    {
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
    }

    /// <summary>
    /// No explicit values, so Active is 0, Void 1 and Lost 2.
    /// </summary>
    public enum CardStatus
    {
        Active,
        Void,
        Lost,
    }
}
