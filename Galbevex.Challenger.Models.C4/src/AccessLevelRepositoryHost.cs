/*
 * Holds access level repositories in a dictionary keyed by an integer.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Galbevex.Challenger.Models.C4
{
    public class AccessLevelRepositoryHost
    {
        IDictionary<int, AccessLevelRepository> AccessLevelRepositories { get; set; }
    }
}
