/*
 * Equality comparer for strings and DenseStrings, used to key densified dictionaries. Its string
 * methods trim trailing spaces, then compare and hash with the invariant culture ignoring case. So
 * "Abc  " and "abc" match and hash alike.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2
{
    /// <summary>
    /// A case insensitive, right trim only, compare - just like Transact-Sql.
    /// </summary>
    internal sealed class SqlStringComparer : IEqualityComparer<DenseString>, IEqualityComparer<string>
    {
        private readonly char[] space = new char[] { ' ' };

        private SqlStringComparer()
        {
        }

        private string SqlNormalize(string value)
        {
            // Returns the input unchanged, null included, unless it ends in a space, so most
            // values skip the TrimEnd call.
            if (value == null || value.Length == 0 || value[value.Length - 1] != ' ')
            {
                return value;
            }

            return value.TrimEnd(space);
        }

        bool IEqualityComparer<DenseString>.Equals(DenseString x, DenseString y)
        {
            return Equals(x, y);
        }

        int IEqualityComparer<DenseString>.GetHashCode(DenseString obj)
        {
            return GetHashCode(obj);
        }

        public bool Equals(string x, string y)
        {
            return StringComparer.InvariantCultureIgnoreCase.Equals(SqlNormalize(x), SqlNormalize(y));
        }

        public int GetHashCode(string obj)
        {
            // Hashes the normalized text so that values equal under Equals get equal hashes.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(SqlNormalize(obj));
        }

        /// <summary>
        /// The single shared instance; the constructor is private.
        /// </summary>
        public static SqlStringComparer Default { get; } = new SqlStringComparer();
    }
}
