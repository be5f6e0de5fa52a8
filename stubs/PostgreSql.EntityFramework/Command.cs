// Part of the stand-in EF6 provider for PostgreSQL (see ProviderServices.cs): the command EF6 runs, an
// Npgsql command whose reader gives a timestamptz column as DateTimeOffset, as SQL Server's reader
// gives a datetimeoffset one (Npgsql gives a DateTime, which EF6 can't set on a DateTimeOffset property),
// read whole so that another command may run before it is read (SQL Server's multiple active result sets).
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
        /// The reader reads every result set at once and closes Npgsql's, so that the connection is
        /// free for the next command while this one is still being read, as SQL Server's multiple
        /// active result sets let a query run while another's rows are still being read.
        /// </summary>
        private sealed class Reader : DbDataReader
        {
            private readonly List<ResultSet> results = new List<ResultSet>();
            private int result;
            private int row = -1;
            private bool closed;

            public Reader(NpgsqlDataReader inner)
            {
                using (inner)
                {
                    do
                    {
                        var set = new ResultSet();
                        for (var i = 0; i < inner.FieldCount; i++)
                        {
                            var offset = inner.GetDataTypeName(i) == "timestamp with time zone";
                            set.Names.Add(inner.GetName(i));
                            set.DataTypeNames.Add(inner.GetDataTypeName(i));
                            set.Types.Add(offset ? typeof(DateTimeOffset) : inner.GetFieldType(i));
                        }

                        while (inner.Read())
                        {
                            var values = new object[inner.FieldCount];
                            for (var i = 0; i < values.Length; i++)
                            {
                                values[i] = inner.IsDBNull(i) ? DBNull.Value : set.Types[i] == typeof(DateTimeOffset) ? inner.GetFieldValue<DateTimeOffset>(i) : inner.GetValue(i);
                            }

                            set.Rows.Add(values);
                        }

                        this.results.Add(set);
                    }
                    while (inner.NextResult());

                    this.RecordsAffected = inner.RecordsAffected;
                }
            }

            private ResultSet Current => this.results[this.result];

            public override int FieldCount => this.Current.Names.Count;

            public override bool HasRows => this.Current.Rows.Count > 0;

            public override bool IsClosed => this.closed;

            public override int RecordsAffected { get; }

            public override int Depth => 0;

            public override object this[int ordinal] => this.GetValue(ordinal);

            public override object this[string name] => this.GetValue(this.GetOrdinal(name));

            public override object GetValue(int ordinal) => this.Current.Rows[this.row][ordinal];

            public override int GetValues(object[] values)
            {
                var count = Math.Min(values.Length, this.FieldCount);
                Array.Copy(this.Current.Rows[this.row], values, count);
                return count;
            }

            public override Type GetFieldType(int ordinal) => this.Current.Types[ordinal];

            public override T GetFieldValue<T>(int ordinal) => this.GetValue(ordinal) is T value ? value : (T)Convert.ChangeType(this.GetValue(ordinal), typeof(T));

            public override bool GetBoolean(int ordinal) => (bool)this.GetValue(ordinal);

            public override byte GetByte(int ordinal) => Convert.ToByte(this.GetValue(ordinal));

            public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => Copy((byte[])this.GetValue(ordinal), dataOffset, buffer, bufferOffset, length);

            public override char GetChar(int ordinal) => Convert.ToChar(this.GetValue(ordinal));

            public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => Copy(((string)this.GetValue(ordinal)).ToCharArray(), dataOffset, buffer, bufferOffset, length);

            public override string GetDataTypeName(int ordinal) => this.Current.DataTypeNames[ordinal];

            public override DateTime GetDateTime(int ordinal) => (DateTime)this.GetValue(ordinal);

            public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(this.GetValue(ordinal));

            public override double GetDouble(int ordinal) => Convert.ToDouble(this.GetValue(ordinal));

            public override float GetFloat(int ordinal) => Convert.ToSingle(this.GetValue(ordinal));

            public override Guid GetGuid(int ordinal) => (Guid)this.GetValue(ordinal);

            public override short GetInt16(int ordinal) => Convert.ToInt16(this.GetValue(ordinal));

            public override int GetInt32(int ordinal) => Convert.ToInt32(this.GetValue(ordinal));

            public override long GetInt64(int ordinal) => Convert.ToInt64(this.GetValue(ordinal));

            public override string GetName(int ordinal) => this.Current.Names[ordinal];

            public override int GetOrdinal(string name)
            {
                var ordinal = this.Current.Names.FindIndex(o => string.Equals(o, name, StringComparison.OrdinalIgnoreCase));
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

            public override bool Read() => ++this.row < this.Current.Rows.Count;

            public override IEnumerator GetEnumerator() => new DbEnumerator(this);

            public override void Close() => this.closed = true;

            private static long Copy<T>(T[] source, long dataOffset, T[] buffer, int bufferOffset, int length)
            {
                if (buffer == null)
                {
                    return source.Length;
                }

                var count = (int)Math.Max(0, Math.Min(length, source.Length - dataOffset));
                Array.Copy(source, dataOffset, buffer, bufferOffset, count);
                return count;
            }

            private sealed class ResultSet
            {
                public readonly List<string> Names = new List<string>();

                public readonly List<string> DataTypeNames = new List<string>();

                public readonly List<Type> Types = new List<Type>();

                public readonly List<object[]> Rows = new List<object[]>();
            }
        }
    }
}
