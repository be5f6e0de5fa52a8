using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2
{
    /// <summary>
    /// The collection members of <see cref="DenseDictionary{TKey, TValue}"/> that Densification.cs leaves
    /// to this part: an entry is held when its key maps to an equal value.
    /// </summary>
    internal abstract partial class DenseDictionary<TKey, TValue>
    {
        public bool Contains(KeyValuePair<TKey, TValue> item)
            => TryGetValue(item.Key, out var value) && EqualityComparer<TValue>.Default.Equals(value, item.Value);

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            foreach (var pair in this)
            {
                array[arrayIndex++] = pair;
            }
        }
    }
}
