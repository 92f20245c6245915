namespace Galbevex.Challenger.Models.C4.Base
{
    /// <summary>
    /// A public abstract class that contains identifiable information.
    /// </summary>
    public abstract class Identifiable
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the category identifier.
        /// </summary>
        /// <value>The category identifier.</value>
        public string CategoryId { get; set; }
    }
}
