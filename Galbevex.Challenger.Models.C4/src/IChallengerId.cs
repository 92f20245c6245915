using Newtonsoft.Json;

namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// A public interface that defines the contract for the Challenger ID.
    /// </summary>
    public interface IChallengerId
    {
        /// <summary>
        /// Gets or sets the ordinal ID. This is necessary for legacy device integration.
        /// </summary>
        /// <value>The challenger user id.</value>
        [JsonIgnore]
        int ChallengerUserId { get; set; }
    }
}
