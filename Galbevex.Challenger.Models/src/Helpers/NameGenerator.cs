/*
 * Looks up a device name by address in a dictionary given once at construction, and falls back to
 * a caller-given default when no usable entry exists.
 */
using System;
using System.Collections.Generic;

namespace Galbevex.Challenger.Models.Helpers
{
    /// <summary>
    /// Simple name generator for use with device naming dictionaries used during factory resets
    /// </summary>
    public class NameGenerator
    {
        /// <summary>
        /// The name dictionary
        /// </summary>
        private readonly IDictionary<int, string> _nameDictionary;

        /// <summary>
        /// Initializes a new instance of the <see cref="NameGenerator"/> class.
        /// </summary>
        /// <param name="nameDictionary">The name dictionary.</param>
        /// <exception cref="System.ArgumentNullException">nameDictionary</exception>
        public NameGenerator(IDictionary<int, string> nameDictionary)
        {
            // A null dictionary fails here rather than at the first lookup.
            this._nameDictionary = nameDictionary ?? throw new ArgumentNullException(nameof(nameDictionary));
        }

        /// <summary>
        /// Creates the name.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="defaultName">Default name.</param>
		/// <returns>
		/// Address name from the dictionary
		/// </returns>
        public string CreateName(int address, string defaultName)
        {
            if (_nameDictionary.TryGetValue(address, out string name))
            {
                // An entry that is null, empty or only whitespace counts as missing, so an entry
                // of spaces for address 7 with default "Door 7" returns "Door 7".
                if (!string.IsNullOrWhiteSpace(name))
                {
                    return (name);
                }
            }

            // Reached for absent keys as well as for blank entries; defaultName is returned as
            // given, even when it is null.
            return (defaultName);
        }
    }
}
