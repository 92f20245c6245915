/*
 * Groups credentials at one address under an optional integer holder id and can stamp them all
 * with a person id.
 */
using System.Collections.Generic;

namespace Galbevex.Challenger.Models.C4
{
    public class CredentialContainer
    {
        public int Address { get; set; }
        public int? HolderId { get; set; }
        public IEnumerable<CredentialData> Credentials { get; set; }

        /// <summary>
        /// Overwrites HolderId on every credential in this container with the given person id
        /// string.
        /// </summary>
        public void AssignUserId(string userId)
        {
            foreach (var credentialData in Credentials)
            {
                credentialData.HolderId = userId;
            }
        }
    }
}
