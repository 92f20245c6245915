/*
 * Lists controller modes with display text in Description attributes. Classic1 and Classic2 share
 * the same text, so the text alone cannot tell them apart.
 */
using System.ComponentModel;

namespace Galbevex.Challenger.Models
{
    public enum ControllerMode
    {
        [Description("Classic - 4 door")]
        Classic1,

        [Description("Classic - 4 door")]
        Classic2,

        [Description("Extended with IP - 4 door")]
        IpExtended4Door,

        [Description("Direct")]
        Direct,

        [Description("Classic - 8 door")]
        Classic8Door,

        [Description("Extended with IP - 8 door")]
        IpExtended8Door,

        // Access controller modes the C4 converter reads.
        SingleDoorAccess,
        TwoDoorAccess,
        SingleLiftAccess,
        Door2,
        Door4,
        Lifts8,
        Lifts12,
        Lifts8WithDoors4
    }
}
