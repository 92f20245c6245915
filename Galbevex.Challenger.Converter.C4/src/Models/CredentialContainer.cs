/*
 * Groups the credentials found at one source address with the optional source holder address. Once
 * that holder is matched to a converted user, the credentials can point at the user's person
 * record.
 */
using System.Collections.Generic;
using Galbevex.Challenger.Converter.C4.Intermediate;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Models
{
    public class CredentialContainer
    {
        public int Address { get; set; }

        public int? HolderId { get; init; }

        public IEnumerable<CredentialData> Credentials { get; init; } 

        internal void AssignUserId(UserRecord userRecord)
        {
            foreach (var credential in Credentials)
            {
                // Every credential gets the person's id, whatever its category.
                credential.HolderId = userRecord.C4Model.Id;

                if (credential.CategoryId == "Card")
                {
                    // Only card credentials are renamed, to "Card Surname FirstName", by
                    // overwriting any existing Name entry.
                    credential.Properties["Name"] = "Card " + userRecord.Surname + " " + userRecord.FirstName;
                }
            }
        }
    }
}
