/*
 * Wraps a SqlDataReader as a forward cursor over rows. Enumerating it yields the same instance
 * once per row of the current result set, and each typed getter reads the next column in order, so
 * calls must match the query's column order exactly. String columns become DenseString values
 * through a cache keyed by exact text, so repeated values share one instance. Each full
 * enumeration consumes one result set, advances the reader to the next one, and keeps per-set and
 * running row counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.SearchV2
{
    internal sealed class DeduperRecord : IEnumerable<DeduperRecord>
    {
        private readonly SqlDataReader reader;
        /// <summary>
        /// Dedupe cache from exact (ordinal) text to its DenseString. It is kept across result sets
        /// and cleared by ClearDedupeCache or after the last set.
        /// </summary>
        private readonly Dictionary<string, DenseString> densified = [];
        private readonly char[] space = [' '];
        /// <summary>
        /// Index of the next column to read. It is reset to 0 for every row and advanced by every
        /// getter, including IsDBNull.
        /// </summary>
        private int column;

        public int RecordsReadInSet { get; private set; }
        public int RecordsReadInAllSets { get; private set; }

        public DeduperRecord(SqlDataReader reader)
            => this.reader = reader;

        internal void ClearDedupeCache()
            => densified.Clear();

        public bool GetBoolean()
            => reader.GetBoolean(column++);

        public byte GetByte()
            => reader.GetByte(column++);

        public long GetBytes(long dataIndex, byte[] buffer, int bufferIndex, int length)
            => reader.GetBytes(column++, dataIndex, buffer, bufferIndex, length);

        public char GetChar()
            => reader.GetChar(column++);

        public long GetChars(long dataIndex, char[] buffer, int bufferIndex, int length)
            => reader.GetChars(column++, dataIndex, buffer, bufferIndex, length);

        public DateTime GetDateTime()
            => reader.GetDateTime(column++);

        public DateTimeOffset GetDateTimeOffset()
            => reader.GetDateTimeOffset(column++);

        public decimal GetDecimal()
            => reader.GetDecimal(column++);

        public double GetDouble()
            => reader.GetDouble(column++);

        public float GetFloat()
            => reader.GetFloat(column++);

        public Guid GetGuid()
            => reader.GetGuid(column++);

        public short GetInt16()
            => reader.GetInt16(column++);

        public int GetInt32()
            => reader.GetInt32(column++);

        public long GetInt64()
            => reader.GetInt64(column++);

        /// <summary>
        /// Consumes the column it tests, so that column's value can no longer be read. The
        /// GetNullable methods test and read one column instead.
        /// </summary>
        public bool IsDBNull()
            => reader.IsDBNull(column++);

        public DenseString GetDenseString()
            => GetDenseString(column++);

        private DenseString GetDenseString(int column)
        {
            string value = reader.GetString(column);

            if (densified.TryGetValue(value, out DenseString result))
                return result;

            return densified[value] = DenseString.Densify(value);
        }

        public DenseString GetDenseStringTrimRight()
            => GetDenseStringTrimRight(column++);

        private DenseString GetDenseStringTrimRight(int column)
        {
            string value = reader.GetString(column);
            // Trims only when the last character is a space, so most values skip the TrimEnd call.
            // The trimmed text shares a cache entry, e.g. "ab  " and "ab" return one instance.
            if (value.Length >= 1 && value[value.Length - 1] == ' ')
                value = value.TrimEnd(space);

            if (densified.TryGetValue(value, out var result))
                return result;

            return densified[value] = DenseString.Densify(value);
        }

        public DenseString? GetNullableDenseString()
        {
            // Captures and advances the column once, so the null test and the read hit the same
            // column.
            int column = this.column++;

            if (!reader.IsDBNull(column))
                return GetDenseString(column);

            return null;
        }

        public DateTimeOffset? GetNullableDateTimeOffset()
        {
            int column = this.column++;

            if (!reader.IsDBNull(column))
                return reader.GetDateTimeOffset(column);

            return null;
        }


        public Guid? GetNullableGuid()
        {
            int column = this.column++;

            if (!reader.IsDBNull(column))
                return reader.GetGuid(column);

            return null;
        }


        public decimal? GetNullableDecimal()
        {
            int column = this.column++;

            if (!reader.IsDBNull(column))
                return reader.GetDecimal(column);

            return null;
        }


        public int? GetNullableInt32()
        {
            int column = this.column++;

            if (!reader.IsDBNull(column))
                return reader.GetInt32(column);

            return null;
        }

        public IEnumerator<DeduperRecord> GetEnumerator()
        {
            RecordsReadInSet = 0;

            while (reader.Read())
            {
                RecordsReadInSet++;

                column = 0;

                yield return this;
            }

            // Runs only when enumeration reaches the end. Breaking out early leaves the total and
            // the result set unchanged, and the next enumeration resets the per-set count and
            // continues on the same set.
            RecordsReadInAllSets += RecordsReadInSet;

            // Moves to the next result set so that enumerating again reads it. Once no set is
            // left, the cache is dropped.
            if (!reader.NextResult())
                densified.Clear();
        }

        IEnumerator IEnumerable.GetEnumerator()
            => GetEnumerator();
    }
}
