// Part of the stand-in EF6 provider for PostgreSQL (see ProviderServices.cs): the command EF6 runs, an
// Npgsql command whose reader gives a timestamptz column as DateTimeOffset, as SQL Server's reader
// gives a datetimeoffset one (Npgsql gives a DateTime, which EF6 can't set on a DateTimeOffset property),
// and reads its results at once, so that several readers can be open on one connection.
namespace PostgreSql.EntityFramework
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Threading;
    using System.Threading.Tasks;
    using Npgsql;

    internal sealed class Command : DbCommand
    {
        private readonly NpgsqlCommand inner;

        public Command(NpgsqlCommand inner)
        {
            this.inner = inner;
        }

        public override string CommandText { get => this.inner.CommandText; set => this.inner.CommandText = value; }

        public override int CommandTimeout { get => this.inner.CommandTimeout; set => this.inner.CommandTimeout = value; }

        public override CommandType CommandType { get => this.inner.CommandType; set => this.inner.CommandType = value; }

        public override bool DesignTimeVisible { get => this.inner.DesignTimeVisible; set => this.inner.DesignTimeVisible = value; }

        public override UpdateRowSource UpdatedRowSource { get => this.inner.UpdatedRowSource; set => this.inner.UpdatedRowSource = value; }

        protected override DbConnection DbConnection { get => this.inner.Connection; set => this.inner.Connection = (NpgsqlConnection)value; }

        protected override DbParameterCollection DbParameterCollection => this.inner.Parameters;

        protected override DbTransaction DbTransaction { get => this.inner.Transaction; set => this.inner.Transaction = (NpgsqlTransaction)value; }

        public override void Cancel() => this.inner.Cancel();

        public override int ExecuteNonQuery() => this.inner.ExecuteNonQuery();

        public override object ExecuteScalar() => this.inner.ExecuteScalar();

        public override void Prepare() => this.inner.Prepare();

        protected override DbParameter CreateDbParameter() => this.inner.CreateParameter();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => new Reader(this.inner.ExecuteReader(behavior));

        protected override async Task<DbDataReader> ExecuteDbDataReaderAsync(CommandBehavior behavior, CancellationToken cancellationToken)
        {
            return new Reader((NpgsqlDataReader)await this.inner.ExecuteReaderAsync(behavior, cancellationToken));
        }

        /// <summary>
        /// ExecuteScalarAsync is not overridden, so DbCommand's default runs the synchronous
        /// ExecuteScalar instead of NpgsqlCommand's asynchronous one.
        /// </summary>
        public override Task<int> ExecuteNonQueryAsync(CancellationToken cancellationToken) => this.inner.ExecuteNonQueryAsync(cancellationToken);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.inner.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// A reader over the command's results, read to their end at once: the program's connections to
        /// SQL Server keep several readers open on one connection (multiple active result sets), as when
        /// a query runs inside the loop over another, and a PostgreSQL connection runs one command at a
        /// time. A timestamptz column is given as DateTimeOffset.
        /// </summary>
        private sealed class Reader : DbDataReader
        {
            private readonly List<Result> results = new List<Result>();
            private readonly int recordsAffected;
            private int result;
            private int row = -1;
            private bool closed;

            public Reader(NpgsqlDataReader reader)
            {
                using (reader)
                {
                    do
                    {
                        var set = new Result { Names = new string[reader.FieldCount], Types = new Type[reader.FieldCount], TypeNames = new string[reader.FieldCount] };
                        for (var i = 0; i < reader.FieldCount; i++)
                        {
                            set.Names[i] = reader.GetName(i);
                            set.TypeNames[i] = reader.GetDataTypeName(i);
                            set.Types[i] = set.TypeNames[i] == "timestamp with time zone" ? typeof(DateTimeOffset) : reader.GetFieldType(i);
                        }

                        while (reader.Read())
                        {
                            var values = new object[reader.FieldCount];
                            for (var i = 0; i < values.Length; i++)
                            {
                                values[i] = set.Types[i] == typeof(DateTimeOffset) && !reader.IsDBNull(i) ? reader.GetFieldValue<DateTimeOffset>(i) : reader.GetValue(i);
                            }

                            set.Rows.Add(values);
                        }

                        this.results.Add(set);
                    }
                    while (reader.NextResult());

                    this.recordsAffected = reader.RecordsAffected;
                }
            }

            private Result Set => this.results[this.result];

            public override int FieldCount => this.Set.Names.Length;

            public override bool HasRows => this.Set.Rows.Count > 0;

            public override bool IsClosed => this.closed;

            public override int RecordsAffected => this.recordsAffected;

            public override int Depth => 0;

            public override object this[int ordinal] => this.GetValue(ordinal);

            public override object this[string name] => this.GetValue(this.GetOrdinal(name));

            /// <summary>
            /// Before the first Read or after the last row this throws ArgumentOutOfRangeException
            /// from the row list, where SqlDataReader throws InvalidOperationException.
            /// </summary>
            public override object GetValue(int ordinal) => this.Set.Rows[this.row][ordinal];

            public override int GetValues(object[] values)
            {
                var count = Math.Min(values.Length, this.FieldCount);
                Array.Copy(this.Set.Rows[this.row], values, count);
                return count;
            }

            public override Type GetFieldType(int ordinal) => this.Set.Types[ordinal];

            /// <summary>
            /// Only a cast: a null column throws InvalidCastException for most T, where
            /// SqlDataReader throws SqlNullValueException. A timestamptz column holds a
            /// DateTimeOffset, so asking for DateTime throws.
            /// </summary>
            public override T GetFieldValue<T>(int ordinal) => (T)this.GetValue(ordinal);

            public override bool GetBoolean(int ordinal) => (bool)this.GetValue(ordinal);

            public override byte GetByte(int ordinal) => (byte)this.GetValue(ordinal);

            public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
            {
                var bytes = (byte[])this.GetValue(ordinal);
                if (buffer == null)
                {
                    return bytes.Length;
                }

                var count = (int)Math.Max(0, Math.Min(length, bytes.Length - dataOffset));
                Array.Copy(bytes, dataOffset, buffer, bufferOffset, count);
                return count;
            }

            public override char GetChar(int ordinal) => (char)this.GetValue(ordinal);

            public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
            {
                var text = (string)this.GetValue(ordinal);
                if (buffer == null)
                {
                    return text.Length;
                }

                var count = (int)Math.Max(0, Math.Min(length, text.Length - dataOffset));
                text.CopyTo((int)dataOffset, buffer, bufferOffset, count);
                return count;
            }

            public override string GetDataTypeName(int ordinal) => this.Set.TypeNames[ordinal];

            /// <summary>
            /// A timestamptz column holds a DateTimeOffset here, so this cast throws
            /// InvalidCastException for it. Npgsql's own reader gives a DateTime for it.
            /// </summary>
            public override DateTime GetDateTime(int ordinal) => (DateTime)this.GetValue(ordinal);

            public override decimal GetDecimal(int ordinal) => (decimal)this.GetValue(ordinal);

            public override double GetDouble(int ordinal) => (double)this.GetValue(ordinal);

            public override float GetFloat(int ordinal) => (float)this.GetValue(ordinal);

            public override Guid GetGuid(int ordinal) => (Guid)this.GetValue(ordinal);

            public override short GetInt16(int ordinal) => (short)this.GetValue(ordinal);

            public override int GetInt32(int ordinal) => (int)this.GetValue(ordinal);

            public override long GetInt64(int ordinal) => (long)this.GetValue(ordinal);

            public override string GetName(int ordinal) => this.Set.Names[ordinal];

            public override int GetOrdinal(string name)
            {
                var ordinal = Array.FindIndex(this.Set.Names, o => o == name);
                ordinal = ordinal >= 0 ? ordinal : Array.FindIndex(this.Set.Names, o => string.Equals(o, name, StringComparison.OrdinalIgnoreCase));
                return ordinal >= 0 ? ordinal : throw new IndexOutOfRangeException(name);
            }

            public override string GetString(int ordinal) => (string)this.GetValue(ordinal);

            public override bool IsDBNull(int ordinal) => this.GetValue(ordinal) is DBNull;

            public override bool NextResult()
            {
                if (this.result + 1 >= this.results.Count)
                {
                    return false;
                }

                this.result++;
                this.row = -1;
                return true;
            }

            public override bool Read() => this.row < this.Set.Rows.Count && ++this.row < this.Set.Rows.Count;

            public override IEnumerator GetEnumerator() => new DbEnumerator(this);

            /// <summary>
            /// Only marks the reader closed; Read and the getters keep answering from the buffered
            /// rows. SqlDataReader throws InvalidOperationException for reads after Close.
            /// </summary>
            public override void Close() => this.closed = true;

            private sealed class Result
            {
                public string[] Names;

                public Type[] Types;

                public string[] TypeNames;

                public List<object[]> Rows = new List<object[]>();
            }
        }
    }
}
