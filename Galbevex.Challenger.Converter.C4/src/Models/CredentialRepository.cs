/*
 * Links credential containers to converted users and exposes the credentials that ended up with a
 * holder.
 */
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.C4.Intermediate;
using Galbevex.Challenger.Models.C4;
using Galbevex.Challenger.Models.C4.Base;

namespace Galbevex.Challenger.Converter.C4.Models
{
    internal class CredentialRepository : ICredentialRepository
    {
        
        public IEnumerable<CredentialContainer> CredentialContainers { get; init; }
        
        public IDictionary<long,IList<string>> CredentialTypes { get; init; }

        public IEnumerable<CredentialData> GetCredentialDatas()
        {
            // Lazy, so it reflects holder assignments made before enumeration. Credentials whose
            // HolderId is null, empty or whitespace are left out, so a card never linked to a
            // person is not emitted.
            return CredentialContainers
                .SelectMany(credentialContainer => credentialContainer.Credentials)
                .Where(c => !string.IsNullOrWhiteSpace(c.HolderId));
        }

        public void AssignUsers(IDictionary<int,UserRecord> userDictionary)
        {
            // The dictionary is keyed by source user address, the same key UserRecord.Address
            // gives. Containers with no holder address, or whose address matches no user, keep
            // their credentials unchanged.
            foreach (var credentialContainer in CredentialContainers)
            {
                if (credentialContainer.HolderId is null) continue;

                if (!userDictionary.TryGetValue(credentialContainer.HolderId.Value, out var userRecord)) continue;
                
                credentialContainer.AssignUserId(userRecord);
            }
        }
    }

   
}
