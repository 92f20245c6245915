/*
 * Sets ParentId on hierarchical entities to attach children to a parent.
 */
using System.Collections.Generic;
using Galbevex.Challenger.Models.C4;
using Galbevex.Challenger.Models.C4.Base;

namespace Galbevex.Challenger.Converter.C4.Extensions
{
    public static class EntityExtensions
    {
        internal static void LinkChildren(this HierarchicalEntityData parent, IEnumerable<HierarchicalEntityData> children)
        { 
            foreach (var child in children)
            {
                if (child != null)
                {
                    // A null parent sets ParentId to null on every non-null child.
                    child.ParentId = parent?.Id;
                }
            }
        }

        internal static void LinkChild(this HierarchicalEntityData parent, HierarchicalEntityData child)
        {
            // Unlike LinkChildren, a null parent leaves the child's ParentId untouched.
            if (child != null && parent != null)
            {
                child.ParentId = parent.Id;
            }
        }
    }
}
