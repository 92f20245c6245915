namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// Interface IOwnable.
    /// </summary>
    public interface IOwnable
    {
        /// <summary>
        /// Gets or sets the owner identifier.
        /// </summary>
        /// <value>The owner identifier.</value>
        string OwnerId { get; set; }
    }
}
