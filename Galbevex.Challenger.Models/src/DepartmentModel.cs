namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Department model instance
    /// </summary>
    public class DepartmentModel
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public int Id { get; init; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; init; }

        /// <summary>
        /// Gets the system identifier.
        /// </summary>
        /// <value>
        /// The system identifier.
        /// </value>
        public int SystemId { get; init; }
    }
}
