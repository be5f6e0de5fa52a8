/*
 * Reads rows from an IDataReader through a column cursor and turns repeated text into shared
 * DenseString instances. Enumerating the object consumes the reader's current result set. Each row
 * yields this same instance with the cursor reset to column zero, so getters must be called in the
 * query's column order and values read before moving on. Running an enumeration to its end adds
 * its row count to the running total and advances the reader to the next result set. Once no
 * result set remains, the string cache is cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2
{
    internal sealed class DeduperRecord : IEnumerable<DeduperRecord>
    {
        private readonly IDataReader reader;
        /// <summary>
        /// Supplied by the caller because IDataReader has no DateTimeOffset getter; it receives the
        /// column index to read.
        /// </summary>
        private readonly Func<int, DateTimeOffset> getDateTimeOffset;
        /// <summary>
        /// Maps raw text to its DenseString and is shared by the plain and right-trimmed readers,
        /// so equal text across rows and result sets returns the same instance.
        /// </summary>
        private readonly Dictionary<string, DenseString> densified;
        private const int MaxDenseCacheSize = 1000;
        /// <summary>
        /// Index of the next column to read. Every getter advances it by exactly one, so the call
        /// order must match the query's column order.
        /// </summary>
        private int column;
        private readonly char[] space = new char[] { ' ' };

        public DeduperRecord(IDataReader reader, Func<int, DateTimeOffset> getDateTimeOffset)
        {
            this.reader = reader;
            this.getDateTimeOffset = getDateTimeOffset;

            this.densified = new Dictionary<string, DenseString>();
        }

        /// <summary>Records read from the current result set only. Deducped records from previous sets are not counted.</summary>
        public int RecordsReadInSet { get; private set; }

        /// <summary>Records read from all result sets. Deducped records are included.</summary>
        public int RecordsReadInAllSets { get; private set; }

        internal void ClearDedupeCache()
        {
            densified.Clear();
        }

        public bool GetBoolean() => reader.GetBoolean(column++);
        public byte GetByte() => reader.GetByte(column++);
        public long GetBytes(long dataIndex, byte[] buffer, int bufferIndex, int length) => reader.GetBytes(column++, dataIndex, buffer, bufferIndex, length);
        public char GetChar() => reader.GetChar(column++);
        public long GetChars(long dataIndex, char[] buffer, int bufferIndex, int length) => reader.GetChars(column++, dataIndex, buffer, bufferIndex, length);
        public DateTime GetDateTime() => reader.GetDateTime(column++);
        public DateTimeOffset GetDateTimeOffset() => getDateTimeOffset(column++);
        public decimal GetDecimal() => reader.GetDecimal(column++);
        public double GetDouble() => reader.GetDouble(column++);
        public float GetFloat() => reader.GetFloat(column++);
        public Guid GetGuid() => reader.GetGuid(column++);
        public short GetInt16() => reader.GetInt16(column++);
        public int GetInt32() => reader.GetInt32(column++);
        public long GetInt64() => reader.GetInt64(column++);
        /// <summary>
        /// Consumes the column: after either answer the cursor has moved past it, so use the
        /// GetNullable methods to test and read one column.
        /// </summary>
        public bool IsDBNull() => reader.IsDBNull(column++);

        public DenseString GetDenseString() => GetDenseString(column++);
        private DenseString GetDenseString(int column)
        {
            var value = reader.GetString(column);

            if (densified.TryGetValue(value, out var densedValue))
            {
                return densedValue;
            }

            // The cache is cleared before adding only when it holds over 1000 entries. It
            // therefore peaks at 1001, and the next distinct string empties it and starts it again
            // at one.
            if (densified.Count > MaxDenseCacheSize)
            {
                // We want to clear the densified dictionary as soon as we can so we don't retain duplicate
                // strings needlessly.
                densified.Clear();
            }

            return densified[value] = DenseString.Densify(value);
        }

        public DenseString GetDenseStringTrimRight() => GetDenseStringTrimRight(column++);
        private DenseString GetDenseStringTrimRight(int column)
        {
            var value = reader.GetString(column);

            // Only trailing spaces are removed, and only when the last char is a space. Tabs and
            // leading spaces stay, so "ab  " and "ab" share one cache entry.
            if (value.Length >= 1 && value[value.Length - 1] == ' ')
            {
                value = value.TrimEnd(space);
            }

            if (densified.TryGetValue(value, out var densedValue))
            {
                return densedValue;
            }

            if (densified.Count > MaxDenseCacheSize)
            {
                // We want to clear the densified dictionary as soon as we can so we don't retain duplicate
                // strings needlessly.
                densified.Clear();
            }

            return densified[value] = DenseString.Densify(value);
        }
        public DenseString GetNullableDenseString()
        {
            // The index is captured and the cursor advanced once, so a null column still moves the
            // cursor on by exactly one.
            int i = column++;
            return reader.IsDBNull(i) ? null : GetDenseString(i);
        }

        public DateTimeOffset? GetNullableDateTimeOffset()
        {
            int i = column++;
            return reader.IsDBNull(i) ? (DateTimeOffset?)null : getDateTimeOffset(i);
        }
        public Guid? GetNullableGuid()
        {
            int i = column++;
            return reader.IsDBNull(i) ? (Guid?)null : reader.GetGuid(i);
        }
        public decimal? GetNullableDecimal()
        {
            int i = column++;
            return reader.IsDBNull(i) ? (decimal?)null : reader.GetDecimal(i);
        }
        public int? GetNullableInt32()
        {
            int i = column++;
            return reader.IsDBNull(i) ? (int?)null : reader.GetInt32(i);
        }

        public IEnumerator<DeduperRecord> GetEnumerator()
        {
            // Iterator body: this reset runs when enumeration starts, not when GetEnumerator is
            // called.
            RecordsReadInSet = 0;

            while (reader.Read())
            {
                RecordsReadInSet++;
                column = 0;
                yield return this;
            }

            // Reached only if the caller enumerates the set to its end. Stopping early leaves the
            // total, the cache and the reader's result set unchanged.
            RecordsReadInAllSets += RecordsReadInSet;

            if (!reader.NextResult())
            {
                densified.Clear();
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
