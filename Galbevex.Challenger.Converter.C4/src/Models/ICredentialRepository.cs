/*
 * Gives the converted credentials, as PersonExtensions reads them.
 */
using System.Collections.Generic;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4.Models
{
    internal interface ICredentialRepository
    {
        IEnumerable<CredentialData> GetCredentialDatas();
    }
}
