/*
 * Abstract base through which each derived model exposes a read-only string Id.
 */
namespace Galbevex.Challenger.Models
{
    public abstract class ModelBase
    {
        #region Properties

        public string Id { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Protected, so only subclasses can construct it, each passing the Id it exposes.
        /// </summary>
        protected ModelBase(string id = null)
        {
            Id = id;
        }

        #endregion
    }
}
