namespace Galbevex.Challenger.Models.C4.Base
{
    /// <inheritdoc />
    /// <summary>
    /// A public class that contains information about a hierarchical entity.
    /// </summary>
    public class HierarchicalEntityData : EntityData
    {
        /// <summary>
        /// Gets or sets the parent identifier.
        /// </summary>
        /// <value>The parent identifier.</value>
        public string ParentId { get; set; }
    }
}
