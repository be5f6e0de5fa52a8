/*
 * Extension helpers that turn dictionaries into read-only DenseDictionary snapshots and look up
 * values with a default instead of throwing. DenseString-keyed dictionaries are densified with
 * SqlStringComparer, so their later lookups ignore case and trailing spaces; other keys use the
 * default comparer. The lookup overloads cover Guid keys, reference and nullable-struct keys, and
 * array or DenseString values, and they treat a null key as a miss.
 */
using System.Collections.Generic;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2.Models;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2
{
    internal static class CollectionHelper
    {
        /// <summary>
        /// For DenseString keys the compiler picks this overload over the generic one because it is
        /// more specific, so SqlStringComparer is applied without callers asking for it.
        /// </summary>
        public static DenseDictionary<DenseString, TValue> Densify<TValue>(this IDictionary<DenseString, TValue> dictionary)
            => DenseDictionary<DenseString, TValue>.Densify(dictionary, SqlStringComparer.Default);

        public static DenseDictionary<TKey, TValue> Densify<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
            where TKey : notnull
            => DenseDictionary<TKey, TValue>.Densify(dictionary, null);

        public static Language GetValueOrDefault(this Dictionary<System.Guid, Language> dictionary, System.Guid key)
        {
            // An empty Guid maps to LanguageNeutral without a lookup, while a missing key yields
            // default(Language).
            if (key == System.Guid.Empty)
                return Language.LanguageNeutral;
            dictionary.TryGetValue(key, out var value);
            return value;
        }

        public static TValue? GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue>? dictionary, TKey key)
            where TKey : notnull
        {
            if (key == null)
                return default;
            dictionary!.TryGetValue(key, out var value);
            return value;
        }

        /// <summary>
        /// A missing key, or a key present with a null array, returns a new empty array, so callers
        /// can iterate without a null check.
        /// </summary>
        public static TValue[] GetValueOrEmpty<TKey, TValue>(this Dictionary<TKey, TValue[]>? dictionary, TKey key)
            where TKey : notnull
            => dictionary.GetValueOrDefault(key) ?? [];

        public static TValue? GetValueOrDefault<TKey, TValue>(this Dictionary<TKey, TValue>? dictionary, TKey? key)
            where TKey : struct
        {
            if (key == null)
                return default;
            dictionary!.TryGetValue(key.GetValueOrDefault(), out var value);
            return value;
        }

        public static TValue? GetValueOrDefault<TKey, TValue>(this DenseDictionary<TKey, TValue>? dictionary, TKey? key)
            where TKey : notnull
        {
            if (key == null)
                return default;
            dictionary!.TryGetValue(key, out var value);
            return value;
        }

        public static DenseString GetValueOrEmpty<TKey>(this DenseDictionary<TKey, DenseString>? dictionary, TKey key)
            where TKey : notnull
        {
            if (key == null)
                return null!;
            dictionary!.TryGetValue(key, out DenseString? value);
            return value ?? DenseString.Empty;
        }
    }
}
