/*
 * Extension helpers: a deep copy of any object made by a JSON round trip, and typed accessors over
 * the Properties dictionary of a DeviceData. The accessors skip null, empty or whitespace names
 * and give null or a default when the key is missing.
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using Galbevex.Challenger.Models;
using Galbevex.Challenger.Models.C4;

namespace Galbevex.Challenger.Models.Extensions
{
    /// <summary>
    /// Simple model extensions
    /// </summary>
    public static class ModelExtensions
    {
        /// <summary>
        /// Clones the specified object, returns a deep copy of the object which
        /// is not attached to any other part
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        [return: MaybeNull]
        public static T Clone<T>(
        [AllowNull]
            this T source
            )
        {
            // A null source returns default(T) without touching the serializer.
            if (source == null)
            {
                return(default(T));
            }
            // Replace makes deserialization assign new collections and objects instead of filling
            // the ones that property initializers create on the new instance.
            var settings = new JsonSerializerSettings {
                ObjectCreationHandling = ObjectCreationHandling.Replace
            };
            // Only what JSON carries survives. Items in a list typed as a base class come back as
            // that base class, and object-typed values such as property bag entries come back as
            // JSON types, for example whole numbers as long. SerializeObject runs with default
            // settings, so a card whose Holder lists that same card in Cards throws on the
            // reference loop.
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source), settings);
        }

        /// <summary>
        /// Adds key-value properties to the device model 
        /// </summary>
        /// <param name="deviceData">The device data.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="property">The property.</param>
        public static void AddProperty(
            this DeviceData deviceData,
            string propertyName,
            object property
            )
        {
            // A blank name is ignored without error, and an existing key is overwritten.
            if (!string.IsNullOrWhiteSpace(propertyName))
            {
                deviceData.Properties[propertyName] = property;
            }
        }

        /// <summary>
        /// Get the property value
        /// </summary>
        /// <typeparam name="TType">The type of the type.</typeparam>
        /// <param name="deviceData">The device data.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public static TType? GetPropertyReference<TType>(
            this DeviceData deviceData,
            string propertyName
            ) where TType : class
        {
            if (
                !string.IsNullOrWhiteSpace(propertyName) && 
                deviceData.Properties.TryGetValue(propertyName, out var result)
                )
            {
                // as also returns null on a type mismatch, so null means either a missing key or a
                // value of another type.
                return(result as TType);
            }
            return(null);
        }
        /// <summary>
        /// Get the property value
        /// </summary>
        /// <typeparam name="TType">The type of the type.</typeparam>
        /// <param name="deviceData">The device data.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public static TType GetPropertyValue<TType>(
            this DeviceData deviceData,
            string propertyName
            ) where TType : struct
        {
            if (
                !string.IsNullOrWhiteSpace(propertyName) &&
                deviceData.Properties.TryGetValue(propertyName, out var result)
                )
            {
                // Unboxing needs the exact stored type: an int asked for as long throws
                // InvalidCastException, and a stored null throws NullReferenceException.
                return ((TType)result);
            }
            return (default(TType));
        }

        /// <summary>
        /// Gets the property.
        /// </summary>
        /// <param name="deviceData">The device data.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public static object? GetProperty(
            this DeviceData deviceData,
            string propertyName
            )
        {
            if (
                !string.IsNullOrWhiteSpace(propertyName) &&
                deviceData.Properties.TryGetValue(propertyName, out var result)
                )
            {
                return (result);
            }
            return (null);
        }
    }
}
