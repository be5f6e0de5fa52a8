/*
 * Immutable string holder that can store text as UTF-8 bytes to save memory. Densify picks the
 * layout from the text, while equality, hashing and the string conversion all work on ToString, so
 * two instances with the same text are equal whatever their layout. Empty text is always the
 * single Empty instance, which IsNullOrEmpty detects by type.
 */
using System;
using System.Linq;
using System.Text;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2
{
    internal abstract class DenseString : IEquatable<DenseString>
    {
        private protected DenseString()
        { }

        public static bool IsNullOrEmpty(DenseString? value)
            => value is null || value is EmptyDenseString;

        public static DenseString? FirstNotNullOrEmpty(DenseString? value1, DenseString? value2)
            => IsNullOrEmpty(value1)
                ? value2
                : value1;

        /// <summary>
        /// With two or three arguments, the last one is returned as-is when the earlier ones are
        /// null or empty, so the result can still be empty.
        /// </summary>
        public static DenseString? FirstNotNullOrEmpty(DenseString? value1, DenseString? value2, DenseString? value3)
            => IsNullOrEmpty(value1)
                ? IsNullOrEmpty(value2)
                    ? value3
                    : value2
                : value1;

        /// <summary>
        /// Unlike the fixed-arity overloads, this returns null when every value is null or empty,
        /// and also when the array itself is null.
        /// </summary>
        public static DenseString? FirstNotNullOrEmpty(params DenseString?[]? values)
            => values?.FirstOrDefault(value => !IsNullOrEmpty(value));

        public static DenseString? Densify(string? value)
        {
            if (value is null)
                return null;
            if (value.Length == 0)
                return Empty;

            var encoding = Encoding.UTF8;
            var byteCount = encoding.GetByteCount(value);
            // UTF-16 takes two bytes per char, so UTF-8 is kept only when it is smaller. For
            // example, "abc" needs 3 bytes against 6, while text made mostly of characters needing
            // 3 UTF-8 bytes each stays a string.
            return byteCount < value.Length * 2
                ? new Utf8DenseString(value)
                : new NativeDenseString(value);
        }

        public static DenseString Empty { get; } = new EmptyDenseString();

        public bool Equals(DenseString? other)
            => this == other;

        public sealed override bool Equals(object? obj)
            => Equals(obj as DenseString);

        /// <summary>
        /// Hashes the decoded text, matching the ordinal equality of the == operator.
        /// </summary>
        public sealed override int GetHashCode()
            => ToString().GetHashCode();

        public static bool operator ==(DenseString? a, DenseString? b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (a is null || b is null)
                return false;

            return a.ToString().Equals(b.ToString());
        }

        public static bool operator !=(DenseString? a, DenseString? b)
            => !(a == b);

        public static implicit operator string?(DenseString? value)
            => value?.ToString();

        public static explicit operator DenseString?(string? value)
            => Densify(value);

        public abstract override string ToString()
            ;

        private sealed class EmptyDenseString : DenseString
        {
            public override string ToString()
                => "";
        }

        private sealed class NativeDenseString : DenseString
        {
            private readonly string value;

            public NativeDenseString(string value)
                => this.value = value;

            public override string ToString()
                => value;
        }

        private sealed class Utf8DenseString : DenseString
        {
            private readonly byte[] encoded;
            /// <summary>
            /// Weak reference to the decoded string, which lets the collector reclaim it. If it was
            /// collected, ToString decodes the bytes again.
            /// </summary>
            private readonly WeakReference<string> decoded;

            public Utf8DenseString(string value)
            {
                var encoding = Encoding.UTF8;
                encoded = encoding.GetBytes(value);
                decoded = new WeakReference<string>(value);
            }

            public override string ToString()
            {
                if (!decoded.TryGetTarget(out var value))
                    decoded.SetTarget(value = Encoding.UTF8.GetString(encoded));
                return value;
            }
        }
    }
}
