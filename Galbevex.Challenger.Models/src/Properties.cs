/*
 * Dictionary from property name to boxed value, with generic add and get helpers that cast the
 * value on the way out. Missing keys give a default, while a present value of the wrong type
 * throws InvalidCastException.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Custom properties class
    /// </summary>
    /// <seealso cref="Dictionary{TKey, TValue}" />
    /// <remarks>
    /// Provides a strongly typed container for device properties
    /// </remarks>
    public class Properties 
        : Dictionary<string, object>
    {
        /// <summary>
        /// Adds the specified name.
        /// </summary>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void Add<TProperty>(string name, TProperty value)
        {
            // The indexer replaces an existing value where Dictionary.Add would throw. A call
            // whose value is typed object binds to the inherited Add instead, and that one does
            // throw on a duplicate key.
            this[name] = value;
        }

        /// <summary>
        /// Gets the specified name.
        /// </summary>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public TProperty? Get<TProperty>(string name)
        {
            if (this.TryGetValue(name, out var property))
            {
                // The cast unboxes, so the stored type must match TProperty exactly; a null name
                // throws ArgumentNullException from the lookup.
                return ((TProperty)property);
            }

            return(default(TProperty));
        }

        /// <summary>
        /// Gets the specified name.
        /// </summary>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="name">The name.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns></returns>
        public TProperty? Get<TProperty>(string name, TProperty defaultValue)
        {
            if (this.TryGetValue(name, out var property))
            {
                return ((TProperty)property);
            }

            // Returned only when the key is absent; a present key wins even when it holds null.
            return (defaultValue);
        }

        /// <summary>
        /// Tries the get.
        /// </summary>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="name">The name.</param>
        /// <param name="property">The property.</param>
        /// <returns></returns>
        public bool TryGet<TProperty>(string name,
        [NotNullWhen(true)]
            out TProperty? property
            )
        {
            if (this.TryGetValue(name, out var baseProperty))
            {
                // A present key whose value has the wrong type throws here instead of returning
                // false.
                property = (TProperty)baseProperty;
                return (true);
            }
            property = default;
            return (false);
        }
    }
}
