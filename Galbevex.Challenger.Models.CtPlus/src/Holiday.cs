/*
 * Holiday and HolidayType declare no members, so each serializes to an empty JSON object and
 * Newtonsoft ignores any keys it is given.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class Holiday
    {
    }

    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class HolidayType
    {
    }
}
