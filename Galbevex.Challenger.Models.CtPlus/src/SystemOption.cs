/*
 * Declares an empty model with no members, which serializes as an empty JSON object.
 */
using Newtonsoft.Json;
using System.Diagnostics;

namespace Galbevex.Challenger.Models.CtPlus
{
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class SystemOption
    {
    }
}
