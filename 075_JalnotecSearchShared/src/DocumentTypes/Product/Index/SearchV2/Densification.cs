/*
 * Compact in-memory forms for the index builder. DenseString stores text as UTF-8 bytes,
 * Deflate-compressed bytes or a plain string, picking whichever Densify judges smallest.
 * DenseDictionary chooses an empty singleton, a one-entry object or a wrapped Dictionary by source
 * count. Both are read-mostly: dictionaries reject Add, Remove and Clear and only let SetValue
 * store values. Strings compare and hash by their decoded text, so different forms of equal text
 * are interchangeable as keys. LocalizedString pairs a source DenseString read from a
 * DeduperRecord with per-language translations looked up by keyword or model id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2
{
    #region base types

    internal abstract partial class DenseDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        public abstract ICollection<TKey> Keys { get; }
        public abstract ICollection<TValue> Values { get; }
        public abstract int Count { get; }
        public abstract IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator();

        public TValue this[TKey key]
        {
            // A missing key throws KeyNotFoundException, as Dictionary does; the setter goes
            // through SetValue, the only change subclasses allow.
            get => TryGetValue(key, out var value) ? value : throw new KeyNotFoundException();
            set => SetValue(key, value);
        }

        /// <summary>
        /// Reported read-only although SetValue can store values; Add, Remove and Clear throw
        /// unconditionally.
        /// </summary>
        public bool IsReadOnly => true;
        public void Add(TKey key, TValue value) => throw new NotSupportedException();
        public void Add(KeyValuePair<TKey, TValue> item) => throw new NotSupportedException();
        public void Clear() => throw new NotSupportedException();
        public virtual bool ContainsKey(TKey key) => TryGetValue(key, out _);
        public bool Remove(TKey key) => throw new NotSupportedException();
        public bool Remove(KeyValuePair<TKey, TValue> item) => throw new NotSupportedException();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public abstract bool TryGetValue(TKey key, out TValue value);
        public abstract void SetValue(TKey key, TValue value);

        /// <summary>
        /// A private constructor means only the nested types below can derive from this class.
        /// </summary>
        private DenseDictionary()
        {
        }

        #region densify / empty

        public static DenseDictionary<TKey, TValue> Densify(IDictionary<TKey, TValue> source, IEqualityComparer<TKey> comparer)
        {
            if (source is null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            // Count picks the form. 0 returns the shared Empty, ignoring the comparer. 1 copies
            // the single pair, and 2 or more are copied into a Dictionary with the comparer.
            switch (source.Count)
            {
                case 0:
                    return Empty;
                case 1:
                    // An IDictionary source binds to the ICollection constructor, which takes the
                    // first pair.
                    return new Count1Dictionary(source, comparer ?? EqualityComparer<TKey>.Default);
                default:
                    return new NativeDictionary(source, comparer ?? EqualityComparer<TKey>.Default);
            }
        }

        public static DenseDictionary<TKey, TValue> Empty => EmptyDictionary.Singleton;

        private sealed class EmptyDictionary : DenseDictionary<TKey, TValue>
        {
            private EmptyDictionary()
            {
            }

            public static readonly DenseDictionary<TKey, TValue> Singleton = new EmptyDictionary();
            /// <summary>
            /// Builds new lists on each call, so nothing written to them reaches the shared
            /// instance.
            /// </summary>
            public override ICollection<TKey> Keys => new List<TKey>();
            public override ICollection<TValue> Values => new List<TValue>();
            public override int Count => 0;
            public override IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => Enumerable.Empty<KeyValuePair<TKey, TValue>>().GetEnumerator();
            public override bool TryGetValue(TKey key, out TValue value)
            {
                value = default;
                return false;
            }

            public override void SetValue(TKey key, TValue value) => throw new NotImplementedException();
        }

        #endregion

        #region Count1Dictionary

        private sealed class Count1Dictionary : DenseDictionary<TKey, TValue>
        {
            private readonly IEqualityComparer<TKey> comparer;
            private readonly TKey key;
            private TValue value;
            /// <summary>
            /// Created lazily on first access and then reused.
            /// </summary>
            private Count1Collection<TKey> keys;
            private Count1Collection<TValue> values;

            public Count1Dictionary(KeyValuePair<TKey, TValue> keyValue, IEqualityComparer<TKey> comparer)
            {
                this.comparer = comparer;
                this.key = keyValue.Key;
                this.value = keyValue.Value;
            }

            public Count1Dictionary(ICollection<KeyValuePair<TKey, TValue>> source, IEqualityComparer<TKey> comparer)
                : this(source.First(), comparer)
            {
            }

            public Count1Dictionary(IList<KeyValuePair<TKey, TValue>> source, IEqualityComparer<TKey> comparer)
                : this(source[0], comparer)
            {
            }

            public override ICollection<TKey> Keys => keys ?? (keys = new Count1Collection<TKey>(key));
            public override ICollection<TValue> Values => values ?? (values = new Count1Collection<TValue>(value));
            public override int Count => 1;

            public override IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
            {
                yield return new KeyValuePair<TKey, TValue>(key, value);
            }

            public override bool TryGetValue(TKey key, out TValue value)
            {
                // Compares with the comparer given at densify time, so a custom comparer still
                // applies with a single entry.
                if (comparer.Equals(key, this.key))
                {
                    value = this.value;
                    return true;
                }
                value = default;
                return false;
            }

            /// <summary>
            /// Replaces the single value of the stored key, and the cached Values collection keeps
            /// the old value. Another key is never added: it throws, as Add does.
            /// </summary>
            public override void SetValue(TKey key, TValue value)
            {
                if (!comparer.Equals(key, this.key))
                {
                    throw new NotSupportedException();
                }

                this.value = value;
            }

            private sealed class Count1Collection<T> : ICollection<T>
            {
                private readonly T value;
                public Count1Collection(T value) => this.value = value;
                public int Count => 1;
                public bool IsReadOnly => true;
                public void Add(T item) => throw new NotSupportedException();
                public void Clear() => throw new NotSupportedException();
                /// <summary>
                /// Uses the item's own Equals rather than the dictionary comparer; a null item is
                /// never reported as contained.
                /// </summary>
                public bool Contains(T item) => item?.Equals(value) == true;
                public void CopyTo(T[] array, int arrayIndex) => throw new NotImplementedException();
                public IEnumerator<T> GetEnumerator() { yield return value; }
                public bool Remove(T item) => throw new NotSupportedException();
                IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
            }
        }

        #endregion

        #region NativeDictionary

        private sealed class NativeDictionary : DenseDictionary<TKey, TValue>
        {
            private readonly Dictionary<TKey, TValue> dictionary;

            public NativeDictionary(ICollection<KeyValuePair<TKey, TValue>> source, IEqualityComparer<TKey> comparer)
            {
                // Pre-sized to the source count. Add throws if the new comparer treats two source
                // keys as equal, e.g. keys differing only in case under a case-insensitive
                // comparer.
                var dictionary = this.dictionary = new Dictionary<TKey, TValue>(source.Count, comparer);
                foreach (var pair in source)
                {
                    dictionary.Add(pair.Key, pair.Value);
                }
            }


            public override ICollection<TKey> Keys => dictionary.Keys;
            public override ICollection<TValue> Values => dictionary.Values;
            public override int Count => dictionary.Count;
            /// <summary>
            /// Boxes Dictionary's struct enumerator; the cast holds because that enumerator
            /// implements IEnumerator of pairs.
            /// </summary>
            public override IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => (IEnumerator<KeyValuePair<TKey, TValue>>)dictionary.GetEnumerator();
            public override bool TryGetValue(TKey key, out TValue value) => dictionary.TryGetValue(key, out value);

            public override void SetValue(TKey key, TValue value)
            {
                // Adds the key if it is absent, unlike the one-entry form.
                dictionary[key] = value;
            }
        }

        #endregion
    }

    internal abstract class DenseString : IEquatable<DenseString>
    {
        public static DenseString Empty { get; } = new EmptyDenseString();
        /// <summary>
        /// Tests the type, which works because Densify maps every zero-length string to the one
        /// Empty instance.
        /// </summary>
        public static bool IsNullOrEmpty(DenseString value) => value is null || value is EmptyDenseString;
        /// <summary>
        /// With two or three arguments the last is returned as is, even if null or empty. The
        /// params form returns null when no value qualifies.
        /// </summary>
        public static DenseString FirstNotNullOrEmpty(DenseString value1, DenseString value2) => IsNullOrEmpty(value1) ? value2 : value1;
        public static DenseString FirstNotNullOrEmpty(DenseString value1, DenseString value2, DenseString value3) => IsNullOrEmpty(value1) ? IsNullOrEmpty(value2) ? value3 : value2 : value1;
        public static DenseString FirstNotNullOrEmpty(params DenseString[] values) => values?.FirstOrDefault(value => !IsNullOrEmpty(value));

        private protected DenseString()
        {
        }

        #region densify

        public static DenseString Densify(string value)
        {
            if (value is null)
            {
                return null;
            }

            if (value.Length == 0)
            {
                return Empty;
            }

            // Example of the choice: "abc" is 3 UTF-8 bytes, fewer than 6, so it is stored as
            // UTF-8. Three CJK chars take 9 bytes, not fewer than 6, so that string is kept as is.
            var encodedSize = Encoding.UTF8.GetByteCount(value);

            // Compression is tried only above 100 bytes and kept only if strictly smaller.
            // Otherwise the UTF-8 or plain choice below still applies.
            if (encodedSize > 100)
            {
                var compressed = new CompressedDenseString(value);

                if (compressed.CompressedSize < encodedSize)
                {
                    return compressed;
                }
            }

            // Compares the UTF-8 size with the two bytes per char a .NET string uses.
            if (encodedSize < value.Length * 2)
            {
                return new Utf8DenseString(value);
            }

            return new NativeDenseString(value);
        }

        #endregion

        #region IEquatable

        /// <summary>
        /// Equality is by decoded text, compared ordinally, so a UTF-8 form and a compressed form
        /// of the same text are equal.
        /// </summary>
        public bool Equals(DenseString other) => this == other;

        public sealed override bool Equals(object obj) => Equals(obj as DenseString);

        #endregion

        #region GetHashCode

        public sealed override int GetHashCode()
        {
            // Hashes the decoded text to match ==. For a compressed value whose cached string was
            // collected, this decompresses again.
            return this.ToString().GetHashCode();
        }

        #endregion

        #region op_Equality

        public static bool operator ==(DenseString a, DenseString b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            if (a is null || b is null)
            {
                return false;
            }

            return a.ToString().Equals(b.ToString());
        }

        #endregion

        #region op_Inequality

        public static bool operator !=(DenseString a, DenseString b)
        {
            return !(a == b);
        }

        #endregion

        #region op_Implicit

        /// <summary>
        /// Null maps to null. Otherwise the value may be decoded, costing a decompression whenever
        /// the weak cache has been collected.
        /// </summary>
        public static implicit operator string(DenseString value)
        {
            if (value is null)
            {
                return null;
            }

            return value.ToString();
        }

        #endregion

        #region op_Explicit

        // explicit so that intellisense doesn't display it as recommended when typing string
        public static explicit operator DenseString(string value)
        {
            return Densify(value);
        }

        #endregion

        public abstract override string ToString();

        private sealed class EmptyDenseString : DenseString
        {
            public override string ToString() => string.Empty;
        }

        private sealed class NativeDenseString : DenseString
        {
            private string value;
            public NativeDenseString(string value) => this.value = value;
            public override string ToString() => value;
        }

        private sealed class Utf8DenseString : DenseString
        {
            private readonly byte[] encoded;
            /// <summary>
            /// Weak, so the decoded string can be collected while the byte array stays; ToString
            /// rebuilds and re-caches it when needed.
            /// </summary>
            private readonly WeakReference<string> decoded;
            public Utf8DenseString(string value)
            {
                encoded = Encoding.UTF8.GetBytes(value);
                decoded = new WeakReference<string>(value);
            }

            public override string ToString()
            {
                if (!decoded.TryGetTarget(out var value))
                {
                    decoded.SetTarget(value = Encoding.UTF8.GetString(encoded));
                }

                return value;
            }
        }

        private sealed class CompressedDenseString : DenseString
        {
            private readonly byte[] encoded;
            private readonly WeakReference<string> decoded;
            public CompressedDenseString(string value)
            {
                encoded = Compress(value);
                decoded = new WeakReference<string>(value);
            }

            public int CompressedSize => encoded.Length;

            private static byte[] Compress(string value)
            {
                using (var output = new MemoryStream())
                {
                    // The writer must be disposed before ToArray so the final Deflate block is
                    // flushed. ToArray still works after the using blocks because MemoryStream
                    // allows it on a closed stream.
                    using (var compressor = new DeflateStream(output, CompressionLevel.Fastest))
                    using (var writer = new StreamWriter(compressor))
                    {
                        writer.Write(value);
                    }

                    return output.ToArray();
                }
            }

            private static string Decompress(byte[] value)
            {
                using (var input = new MemoryStream(value))
                using (var compressor = new DeflateStream(input, CompressionMode.Decompress))
                using (var reader = new StreamReader(compressor))
                {
                    // StreamReader's default UTF-8 decoding matches the StreamWriter default used
                    // by Compress.
                    return reader.ReadToEnd();
                }
            }

            public override string ToString()
            {
                if (!decoded.TryGetTarget(out var value))
                {
                    decoded.SetTarget(value = Decompress(encoded));
                }

                return value;
            }
        }
    }

    #endregion

    #region helper types

    /// <summary>
    /// Value type pairing a source text with optional translations. Its constructors replace a null
    /// translation map with the empty dictionary, so lookups need no null check.
    /// </summary>
    internal struct LocalizedString
    {
        public DenseString Source { get; }
        public DenseDictionary<Models.Language, DenseString> Translations { get; }

        private LocalizedString(DenseString source, DenseDictionary<Models.Language, DenseString> translations)
        {
            Source = source;
            Translations = translations ?? DenseDictionary<Models.Language, DenseString>.Empty;
        }

        /// <summary>
        /// Looks the source text up as a keyword; a null map or a missing keyword leaves the
        /// translations empty.
        /// </summary>
        private LocalizedString(DenseString source, DenseDictionary<DenseString, DenseDictionary<Models.Language, DenseString>> translationsByKeyword)
            : this(source, translationsByKeyword?.GetValueOrDefault(source))
        {
        }

        /// <summary>
        /// Reads the record's next column as the source text.
        /// </summary>
        internal LocalizedString(DeduperRecord record, DenseDictionary<DenseString, DenseDictionary<Models.Language, DenseString>> translationsByKeyword)
            : this(record.GetDenseString(), translationsByKeyword)
        {
        }

        /// <summary>
        /// Translations come from the model's id, not from the text, but the text column is still
        /// read and consumed.
        /// </summary>
        internal LocalizedString(DeduperRecord record, DenseDictionary<Guid, DenseDictionary<Models.Language, DenseString>> translationsById, Models.Model model)
            : this(record.GetDenseString(), translationsById.GetValueOrDefault(model.Id))
        {
        }

        public DenseString ToDenseString() => Source;

        /// <summary>
        /// Falls back to the source text when the language has no entry.
        /// </summary>
        public DenseString ToDenseString(Models.Language language)
        {
            if (Translations.TryGetValue(language, out var value))
            {
                return value;
            }

            return Source;
        }

        public override string ToString() => Source;
        public string ToString(Models.Language language) => ToDenseString(language);

        public static explicit operator string(LocalizedString localized) => localized.ToString();
        public static explicit operator DenseString(LocalizedString localized) => localized.ToDenseString();
    }

    #endregion
}
