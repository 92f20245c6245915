/*
 * Declares an empty model with no members, which serializes as an empty JSON object.
 */
using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.CtPlus
{
    public class TextWord
    {
    }
}
