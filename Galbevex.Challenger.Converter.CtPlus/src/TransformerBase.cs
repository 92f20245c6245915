/*
 * Abstract base for entity transformers that adds only a protected constructor.
 */
using System;

namespace Galbevex.Challenger.Converter.CtPlus
{
    public abstract class TransformerBase : IEntityTransformer
    {
        protected TransformerBase()
        {
        }
    }
}
