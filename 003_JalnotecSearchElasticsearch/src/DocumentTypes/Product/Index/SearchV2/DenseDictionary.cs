/*
 * Read-only dictionary snapshots whose storage depends on entry count. Densify copies a source
 * into a shared empty instance, a single-pair holder, or a Dictionary built with the given key
 * comparer. Lookups all go through TryGetValue, which the indexer, ContainsKey and Contains build
 * on, and every mutating member throws NotSupportedException. Because entries are copied at
 * construction, later changes to the source are not seen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2
{
    internal abstract class DenseDictionary<TKey, TValue> : IDictionary<TKey, TValue>
        where TKey : notnull
    {
        /// <summary>
        /// The private constructor lets only the nested classes derive from this type.
        /// </summary>
        private DenseDictionary()
        { }

        public TValue this[TKey key]
        {
            get
            {
                // Indexer reads follow IDictionary rules: a missing key throws
                // KeyNotFoundException rather than returning default.
                if (!TryGetValue(key, out TValue value))
                    throw new KeyNotFoundException();
                return value;
            }
            set
                => throw new NotSupportedException();
        }

        public abstract ICollection<TKey> Keys { get; }
        public abstract ICollection<TValue> Values { get; }

        public bool IsReadOnly
            => true;

        public abstract int Count { get; }

        public void Add(TKey key, TValue value)
            => throw new NotSupportedException();

        public void Add(KeyValuePair<TKey, TValue> item)
            => throw new NotSupportedException();

        public void Clear()
            => throw new NotSupportedException();

        /// <summary>
        /// Needs both a key match under the key comparer and a value match under the default
        /// equality comparer for TValue.
        /// </summary>
        public bool Contains(KeyValuePair<TKey, TValue> item)
            => TryGetValue(item.Key, out TValue value) && EqualityComparer<TValue>.Default.Equals(value, item.Value);

        public abstract IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator();

        public virtual bool ContainsKey(TKey key)
            => TryGetValue(key, out _);

        public abstract bool TryGetValue(TKey key, out TValue value);

        public virtual void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
            => throw new NotImplementedException();

        public bool Remove(TKey key)
            => throw new NotSupportedException();

        public bool Remove(KeyValuePair<TKey, TValue> item)
            => throw new NotSupportedException();

        IEnumerator IEnumerable.GetEnumerator()
            => GetEnumerator();

        public static DenseDictionary<TKey, TValue> Densify(IDictionary<TKey, TValue> source, IEqualityComparer<TKey>? comparer)
        {
            if (source is null)
                throw new ArgumentNullException(nameof(source));

            // Count picks the layout: 0 returns the shared Empty instance and ignores the
            // comparer, since no lookup can succeed; 1 stores the single pair; 2 or more copy into
            // a Dictionary. A null comparer falls back to EqualityComparer<TKey>.Default.
            switch (source.Count)
            {
                case 0:
                    return Empty;
                case 1:
                    return new Count1Dictionary(source, comparer ?? EqualityComparer<TKey>.Default);
                default:
                    return new NativeDictionary(source, comparer ?? EqualityComparer<TKey>.Default);
            }
        }

        /// <summary>
        /// One instance per closed generic type, shared by every empty result of Densify.
        /// </summary>
        public static DenseDictionary<TKey, TValue> Empty { get; }
            = EmptyDictionary.Singleton;

        private sealed class EmptyDictionary : DenseDictionary<TKey, TValue>
        {
            public static readonly DenseDictionary<TKey, TValue> Singleton = new EmptyDictionary();

            private EmptyDictionary()
            { }

            public override ICollection<TKey> Keys { get; }
                = Array.Empty<TKey>();

            public override ICollection<TValue> Values { get; }
                = Array.Empty<TValue>();

            public override int Count
                => 0;

            public override IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
                => Enumerable.Empty<KeyValuePair<TKey, TValue>>().GetEnumerator();

            public override bool TryGetValue(TKey key, out TValue value)
            {
                value = default!;
                return false;
            }
        }

        /// <summary>
        /// Holds the one pair directly in fields instead of allocating a Dictionary.
        /// </summary>
        private sealed class Count1Dictionary : DenseDictionary<TKey, TValue>
        {
            private readonly TKey key;
            private readonly TValue value;
            private readonly IEqualityComparer<TKey> comparer;
            private Count1Collection<TKey>? keys;
            private Count1Collection<TValue>? values;

            public Count1Dictionary(KeyValuePair<TKey, TValue> keyValue, IEqualityComparer<TKey> comparer)
            {
                this.key = keyValue.Key;
                this.value = keyValue.Value;
                this.comparer = comparer;
            }

            /// <summary>
            /// IDictionary sources bind here because they implement ICollection but not IList, and
            /// the first pair is taken by enumeration.
            /// </summary>
            public Count1Dictionary(ICollection<KeyValuePair<TKey, TValue>> source, IEqualityComparer<TKey> comparer)
                : this(source.First(), comparer)
            { }

            public Count1Dictionary(IList<KeyValuePair<TKey, TValue>> source, IEqualityComparer<TKey> comparer)
                : this(source[0], comparer)
            { }

            /// <summary>
            /// Keys and Values are built on first use and then reused, so a dictionary whose keys
            /// are never listed allocates no collection.
            /// </summary>
            public override ICollection<TKey> Keys
            {
                get
                {
                    keys ??= new Count1Collection<TKey>(key);
                    return keys;
                }
            }

            public override ICollection<TValue> Values
            {
                get
                {
                    values ??= new Count1Collection<TValue>(value);
                    return values;
                }
            }

            public override int Count
                => 1;

            public override IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
            {
                yield return new KeyValuePair<TKey, TValue>(key, value);
            }

            public override bool TryGetValue(TKey key, out TValue value)
            {
                // The key comparer given to Densify decides the match; e.g. SqlStringComparer
                // makes "Abc " match a stored "abc".
                if (comparer.Equals(key, this.key))
                {
                    value = this.value;
                    return true;
                }
                value = default!;
                return false;
            }

            /// <summary>
            /// Read-only one-item collection for Keys and Values. Its Contains uses the item's own
            /// Equals, not the dictionary's key comparer, and a null item never matches.
            /// </summary>
            private sealed class Count1Collection<T> : ICollection<T>
            {
                private readonly T value;

                public Count1Collection(T value)
                    => this.value = value;

                public int Count
                    => 1;

                public bool IsReadOnly
                    => true;

                public void Add(T item)
                    => throw new NotSupportedException();

                public void Clear()
                    => throw new NotSupportedException();

                public bool Contains(T item)
                    => item?.Equals(value) == true;

                public void CopyTo(T[] array, int arrayIndex)
                    => throw new NotImplementedException();

                public IEnumerator<T> GetEnumerator()
                {
                    yield return value;
                }

                public bool Remove(T item)
                    => throw new NotSupportedException();

                IEnumerator IEnumerable.GetEnumerator()
                    => GetEnumerator();
            }
        }

        /// <summary>
        /// Copies the source into a Dictionary presized to its count, so no resize happens while
        /// filling.
        /// </summary>
        private sealed class NativeDictionary : DenseDictionary<TKey, TValue>
        {
            private readonly Dictionary<TKey, TValue> dictionary;

            public NativeDictionary(ICollection<KeyValuePair<TKey, TValue>> source, IEqualityComparer<TKey> comparer)
            {
                var dictionary = new Dictionary<TKey, TValue>(source.Count, comparer);
                this.dictionary = dictionary;
                // Add throws ArgumentException if two source keys are equal under the comparer,
                // e.g. "a" and "A " with SqlStringComparer, even when the source held them as
                // distinct keys.
                foreach (var kvp in source)
                    dictionary.Add(kvp.Key, kvp.Value);
            }

            /// <summary>
            /// Keys and Values are the inner Dictionary's own views; the Dictionary itself is never
            /// handed out.
            /// </summary>
            public override ICollection<TKey> Keys
                => dictionary.Keys;

            public override ICollection<TValue> Values
                => dictionary.Values;

            public override int Count
                => dictionary.Count;

            public override IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
                => dictionary.GetEnumerator();

            public override bool TryGetValue(TKey key, out TValue value)
                => dictionary.TryGetValue(key, out value);
        }
    }
}
