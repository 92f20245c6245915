/*
 * Passes person records through lazily. Any person whose Name is null, empty or whitespace gets a
 * placeholder name, and that record is changed in place rather than copied.
 */
using System.Collections.Generic;
using System.Linq;
using Galbevex.Challenger.Converter.C4.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Extensions
{
    internal static class PersonExtensions
    {
        /// <summary>
        /// Because this is an iterator, nothing here runs, including the repository call, until the
        /// result is enumerated. Each new enumeration runs it all again.
        /// </summary>
        internal static IEnumerable<PersonData> AdjustPersons(this IEnumerable<PersonData> persons, ICredentialRepository credentialRepository)
        {
            //Cache Credentials
            var groupedChallengerCredentials = credentialRepository.GetCredentialDatas().GroupBy(c => c.HolderId).ToDictionary(c => c.Key, c => c.ToList());

            foreach (var person in persons)
            {
                //Check whether Name is null or empty
                if (string.IsNullOrWhiteSpace((string)person.Properties["Name"]))
                {
                    person.Properties["Name"] = "*** UNNAMED USER ***";
                }

                yield return person;
            }
        }
    }
}
