using System.Collections.Generic;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Single card holder entry
    /// </summary>
    public class CardHolder
    {
        /// <summary>
        /// Gets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        public int UserId { get; init; }

        /// <summary>
        /// Gets or sets the holder.
        /// </summary>
        /// <value>
        /// The holder.
        /// </value>
        public UserModel Holder { get; set; }

        /// <summary>
        /// Gets the units this holder is assigned to.
        /// </summary>
        /// <value>
        /// The units.
        /// </value>
        public IList<long> ChallengerUnit { get; init; }
    }
}
