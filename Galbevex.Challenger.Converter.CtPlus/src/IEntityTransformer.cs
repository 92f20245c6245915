/*
 * Marks the classes that transform CtPlus entities into Challenger models; TransformerBase
 * implements it and adds no members of its own.
 */
namespace Galbevex.Challenger.Converter.CtPlus
{
    public interface IEntityTransformer
    {
    }
}
