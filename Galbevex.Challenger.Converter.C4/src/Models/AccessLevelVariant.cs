/*
 * Holds a list of person ids; it starts empty and new items are added to it.
 */
using System;
using System.Collections.Generic;
using Galbevex.Challenger.Models;

namespace Galbevex.Challenger.Converter.C4.Models
{
    public class AccessLevelVariant
    {
        public IList<string> PersonIds { get; } = new List<string>();
    }
}
