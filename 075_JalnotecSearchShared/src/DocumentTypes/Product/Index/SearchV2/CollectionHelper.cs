/*
 * Extension helpers that turn ordinary dictionaries into compact DenseDictionary instances and
 * read values without throwing on missing or null keys. DenseString-keyed dictionaries are
 * densified with SqlStringComparer.Default. Other key types use the comparer passed in, or the
 * default one. When a key is absent, the lookup helpers return the value type's default, a shared
 * empty array or DenseString.Empty. A small KeyValuePair.Create shim sits alongside them.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2
{
    internal static class CollectionHelper
    {
        /// <summary>
        /// Chosen over the generic overload for DenseString keys because its key type matches
        /// exactly, so such dictionaries get SqlStringComparer.Default unless a comparer is passed
        /// explicitly.
        /// </summary>
        public static DenseDictionary<DenseString, TValue> Densify<TValue>(this IDictionary<DenseString, TValue> dictionary)
        {
            return DenseDictionary<DenseString, TValue>.Densify(dictionary, SqlStringComparer.Default);
        }

        public static DenseDictionary<TKey, TValue> Densify<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
        {
            // A null comparer makes Densify fall back to EqualityComparer<TKey>.Default.
            return DenseDictionary<TKey, TValue>.Densify(dictionary, null);
        }

        public static DenseDictionary<TKey, TValue> Densify<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
        {
            return DenseDictionary<TKey, TValue>.Densify(dictionary, comparer);
        }

        public static Models.Language GetValueOrDefault(this Dictionary<Guid, Models.Language> dictionary, Guid key)
        {
            // Guid.Empty is answered with LanguageNeutral without consulting the dictionary, and
            // any other missing key yields default(Language).
            if (key == Guid.Empty)
            {
                return Models.Language.LanguageNeutral;
            }
            dictionary.TryGetValue(key, out var value);
            return value;
        }

        public static TValue GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
        {
            // A null key returns default before reaching TryGetValue, which Dictionary rejects for
            // null keys.
            if (key == null)
            {
                return default;
            }
            dictionary.TryGetValue(key, out var value);
            return value;
        }

        public static TValue[] GetValueOrEmpty<TKey, TValue>(this Dictionary<TKey, TValue[]> dictionary, TKey key)
        {
            // Covers both a missing key and a stored null array, e.g. a key with no rows gets a
            // shared zero-length array rather than null.
            return dictionary.GetValueOrDefault(key) ?? Array.Empty<TValue>();
        }

        public static TValue GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey? key) where TKey : struct
        {
            if (key is null)
            {
                return default;
            }
            // The null case has already returned, so this unwraps the real key value.
            dictionary.TryGetValue(key.GetValueOrDefault(), out var value);
            return value;
        }

        public static TValue GetValueOrDefault<TKey, TValue>(this DenseDictionary<TKey, TValue> dictionary, TKey key)
        {
            if (key == null)
            {
                return default;
            }
            dictionary.TryGetValue(key, out var value);
            return value;
        }

        public static DenseString GetValueOrEmpty<TKey>(this DenseDictionary<TKey, DenseString> dictionary, TKey key)
        {
            if (key == null)
            {
                // A null key gives null here, not DenseString.Empty. Only an absent key or a
                // stored null value maps to Empty.
                return null;
            }
            dictionary.TryGetValue(key, out var value);
            return value ?? DenseString.Empty;
        }
    }
}

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2
{
    /// <summary>
    /// KeyValuePair.Create, which the index builder calls and .NET Framework lacks.
    /// </summary>
    internal static class KeyValuePair
    {
        public static KeyValuePair<TKey, TValue> Create<TKey, TValue>(TKey key, TValue value) => new KeyValuePair<TKey, TValue>(key, value);
    }
}
