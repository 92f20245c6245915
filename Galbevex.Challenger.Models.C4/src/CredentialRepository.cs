/*
 * Flattens credentials across containers and stamps each container's credentials with the Id of
 * the person whose dictionary key matches the container's HolderId.
 */
using System.Collections.Generic;
using System.Linq;

namespace Galbevex.Challenger.Models.C4
{
    public class CredentialRepository
    {
        public IEnumerable<CredentialContainer> CredentialContainers { get; set; }

        public IEnumerable<CredentialData> GetCredentialDatas()
        {
            return CredentialContainers
                .SelectMany(credentialContainer =>credentialContainer.Credentials);
        }

        /// <summary>
        /// A container with no HolderId, or a HolderId missing from the dictionary, keeps its
        /// credentials' HolderId unchanged.
        /// </summary>
        public void AssignUsers(IDictionary<int, PersonData> userDictionary)
        {
            foreach (var container in CredentialContainers)
            {
                if (container.HolderId.HasValue)
                {
                    if (userDictionary.TryGetValue(container.HolderId.Value, out var userData))
                    {
                        container.AssignUserId(userData.Id);
                    }
                }
            }
        }
    }
}
