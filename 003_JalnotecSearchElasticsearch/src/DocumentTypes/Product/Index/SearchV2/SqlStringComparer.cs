/*
 * Equality comparer for string and DenseString that ignores case under the invariant culture and
 * ignores trailing spaces. Both interfaces route through the same string normalization.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2
{
    internal sealed class SqlStringComparer : IEqualityComparer<DenseString?>, IEqualityComparer<string?>
    {
        public static SqlStringComparer Default { get; } = new SqlStringComparer();

        private readonly char[] space = [' '];

        private SqlStringComparer()
        { }

        private string? SqlNormalize(string? value)
        {
            // Trims only spaces, and only when the last character is one, so "abc  " becomes "abc"
            // while "abc\t" is left unchanged.
            if (value is null || value.Length == 0 || value[value.Length - 1] != ' ')
                return value;
            return value.TrimEnd(space);
        }

        bool IEqualityComparer<DenseString?>.Equals(DenseString? x, DenseString? y)
            => Equals((string?)x, (string?)y);

        int IEqualityComparer<DenseString?>.GetHashCode(DenseString obj)
            => GetHashCode((string?)obj);

        public bool Equals(string? x, string? y)
            // SQL does not include trailing spaces when comparing.
            => StringComparer.InvariantCultureIgnoreCase.Equals(SqlNormalize(x), SqlNormalize(y));

        /// <summary>
        /// Hashes the normalized text, so values equal under Equals, such as "ABC " and "abc",
        /// share a hash.
        /// </summary>
        public int GetHashCode(string? obj)
            => StringComparer.InvariantCultureIgnoreCase.GetHashCode(SqlNormalize(obj!));
    }
}
