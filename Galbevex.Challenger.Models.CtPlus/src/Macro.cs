/*
 * Declares no members, so it serializes to an empty JSON object and Newtonsoft ignores any
 * incoming keys.
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class Macro
    {
    }
}
