using Newtonsoft.Json;
using Galbevex.Challenger.Models.C4.Base;

namespace Galbevex.Challenger.Models.C4
{
    /// <summary>
    /// A class that represents a person.
    /// </summary>
    public class PersonData : HierarchicalEntityData, IChallengerId
    {
        /// <summary>
        /// Gets or sets the ordinal ID of the person. This is necessary for legacy device integration.
        /// </summary>
        /// <value>The challenger user id.</value>
        [JsonIgnore]
        public int ChallengerUserId { get; set; }
    }
}
