namespace Jalnotec.Common.Extensions
{
    using System.Collections.Generic;

    public static class DictionaryExtensions
    {
        /// <summary>
        /// Splits a pair into its key and value, so a dictionary's entries can be taken apart in a
        /// foreach, as the framework of another version offers.
        /// </summary>
        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value)
        {
            key = pair.Key;
            value = pair.Value;
        }

        /// <summary>
        /// The value stored under key, or defaultValue when it is absent, as the framework of another
        /// version offers.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            return dictionary.TryGetValue(key, out var value) ? value : defaultValue;
        }

        /// <summary>
        /// The value stored under key, or defaultValue when the key is null or absent, or the
        /// dictionary is null (as a product data set that was not asked for).
        /// </summary>
        public static TValue NullableGetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey? key, TValue defaultValue = default(TValue))
            where TKey : struct
        {
            return key.HasValue && dictionary != null && dictionary.TryGetValue(key.Value, out var value) ? value : defaultValue;
        }

        /// <summary>
        /// A pool of shared instances: returns the one stored for an equal value, or stores and
        /// returns this one.
        /// </summary>
        public static T GetOrAdd<T>(this IDictionary<T, T> pool, T value)
        {
            if (!pool.TryGetValue(value, out var pooled))
            {
                pool[value] = pooled = value;
            }

            return pooled;
        }
    }
}
