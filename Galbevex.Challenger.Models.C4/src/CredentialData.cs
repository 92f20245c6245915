using Newtonsoft.Json;
using Galbevex.Challenger.Models.C4.Base;

namespace Galbevex.Challenger.Models.C4
{
    /// <inheritdoc cref="EntityData" />
    /// <summary>
    /// A class that represents credential data.
    /// </summary>
    public class CredentialData : EntityData, IOwnable
    {
        /// <summary>
        /// Gets or sets the ordinal card ID. This is necessary for legacy device integration.
        /// </summary>
        /// <value>The challenger card id.</value>
        [JsonIgnore]
        public int? ChallengerHolderId { get; set; }

        /// <summary>
        /// Gets or sets the ID of the holder.
        /// </summary>
        /// <value>The holder id.</value>
        public string OwnerId { get; set; }

        /// <summary>
        /// Gets or sets the holder id.
        /// </summary>
        /// <value>The holder id.</value>
        public string HolderId { get; set; }
    }
}
