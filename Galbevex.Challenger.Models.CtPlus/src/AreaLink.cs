/*
 * Declares an empty AreaLink type with no properties or JSON mapping.
 */
namespace Galbevex.Challenger.Models.CtPlus
{
    public class AreaLink
    {
    }
}
