using System.Collections.Generic;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// System model instance
    /// </summary>
    public class SystemModel
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the users.
        /// </summary>
        /// <value>
        /// The users.
        /// </value>
        public IList<UserModel> Users { get; set; } = new List<UserModel>();

        /// <summary>
        /// Gets or sets the departments.
        /// </summary>
        /// <value>
        /// The departments.
        /// </value>
        public IList<DepartmentModel> Departments { get; set; } = new List<DepartmentModel>();

        /// <summary>
        /// Gets or sets the cards.
        /// </summary>
        /// <value>
        /// The cards.
        /// </value>
        public IList<CardModel> Cards { get; set; } = new List<CardModel>();

        /// <summary>
        /// Gets or sets the panels.
        /// </summary>
        /// <value>
        /// The panels.
        /// </value>
        public IList<PanelContext> Panels { get; set; } = new List<PanelContext>();
    }
}
