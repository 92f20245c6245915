/*
 * Defines CredentialType as bit flags, so Card and Pin can combine: Card | Pin equals 3, and None
 * is 0.
 */
using System;
using Galbevex.Challenger.Converter.C4.Extensions;
using Galbevex.Challenger.Converter.C4.Models;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Converter.C4
{
    [Flags]
    internal enum CredentialType
    {
        None = 0,
        Card = 1 << 0,
        Pin = 1 << 1,
    }
}
