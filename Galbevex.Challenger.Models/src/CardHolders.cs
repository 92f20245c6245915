/*
 * Wraps a list of card holders that is given once at construction and exposed through a get-only
 * property, while the list itself stays mutable.
 */
using System.Collections.Generic;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Utility class for managing all card holders
    /// </summary>
    public class CardHolders
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CardHolders"/> class.
        /// </summary>
        /// <param name="holders">Holders.</param>
        public CardHolders(
            IList<CardHolder> holders
            )
        {
            // The caller's list is kept by reference, so later changes to it show through Holders.
            Holders = holders;
        }

        /// <summary>
        /// List of current card holders
        /// </summary>
        /// <value>
        /// List of current holders
        /// </value>
        public IList<CardHolder> Holders { get; }
    }
}
