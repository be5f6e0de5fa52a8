// Part of the stand-in EF6 provider for PostgreSQL (see ProviderServices.cs): the command EF6 runs, an
// Npgsql command whose reader gives a timestamptz column as DateTimeOffset, as SQL Server's reader
// gives a datetimeoffset one (Npgsql gives a DateTime, which EF6 can't set on a DateTimeOffset property).
namespace PostgreSql.EntityFramework
{
    using System;
    using System.Collections;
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

        private sealed class Reader : DbDataReader
        {
            private readonly NpgsqlDataReader inner;

            public Reader(NpgsqlDataReader inner)
            {
                this.inner = inner;
            }

            public override int FieldCount => this.inner.FieldCount;

            public override bool HasRows => this.inner.HasRows;

            public override bool IsClosed => this.inner.IsClosed;

            public override int RecordsAffected => this.inner.RecordsAffected;

            public override int Depth => this.inner.Depth;

            public override object this[int ordinal] => this.GetValue(ordinal);

            public override object this[string name] => this.GetValue(this.GetOrdinal(name));

            public override object GetValue(int ordinal)
            {
                var value = this.inner.GetValue(ordinal);
                return value is DateTime && this.IsOffset(ordinal) ? this.inner.GetFieldValue<DateTimeOffset>(ordinal) : value;
            }

            public override int GetValues(object[] values)
            {
                var count = Math.Min(values.Length, this.FieldCount);
                for (var i = 0; i < count; i++)
                {
                    values[i] = this.GetValue(i);
                }

                return count;
            }

            public override Type GetFieldType(int ordinal) => this.IsOffset(ordinal) ? typeof(DateTimeOffset) : this.inner.GetFieldType(ordinal);

            public override T GetFieldValue<T>(int ordinal) => this.inner.GetFieldValue<T>(ordinal);

            public override Task<T> GetFieldValueAsync<T>(int ordinal, CancellationToken cancellationToken) => this.inner.GetFieldValueAsync<T>(ordinal, cancellationToken);

            public override bool GetBoolean(int ordinal) => this.inner.GetBoolean(ordinal);

            public override byte GetByte(int ordinal) => this.inner.GetByte(ordinal);

            public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => this.inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);

            public override char GetChar(int ordinal) => this.inner.GetChar(ordinal);

            public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => this.inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);

            public override string GetDataTypeName(int ordinal) => this.inner.GetDataTypeName(ordinal);

            public override DateTime GetDateTime(int ordinal) => this.inner.GetDateTime(ordinal);

            public override decimal GetDecimal(int ordinal) => this.inner.GetDecimal(ordinal);

            public override double GetDouble(int ordinal) => this.inner.GetDouble(ordinal);

            public override float GetFloat(int ordinal) => this.inner.GetFloat(ordinal);

            public override Guid GetGuid(int ordinal) => this.inner.GetGuid(ordinal);

            public override short GetInt16(int ordinal) => this.inner.GetInt16(ordinal);

            public override int GetInt32(int ordinal) => this.inner.GetInt32(ordinal);

            public override long GetInt64(int ordinal) => this.inner.GetInt64(ordinal);

            public override string GetName(int ordinal) => this.inner.GetName(ordinal);

            public override int GetOrdinal(string name) => this.inner.GetOrdinal(name);

            public override string GetString(int ordinal) => this.inner.GetString(ordinal);

            public override bool IsDBNull(int ordinal) => this.inner.IsDBNull(ordinal);

            public override Task<bool> IsDBNullAsync(int ordinal, CancellationToken cancellationToken) => this.inner.IsDBNullAsync(ordinal, cancellationToken);

            public override bool NextResult() => this.inner.NextResult();

            public override Task<bool> NextResultAsync(CancellationToken cancellationToken) => this.inner.NextResultAsync(cancellationToken);

            public override bool Read() => this.inner.Read();

            public override Task<bool> ReadAsync(CancellationToken cancellationToken) => this.inner.ReadAsync(cancellationToken);

            public override IEnumerator GetEnumerator() => new DbEnumerator(this);

            public override void Close() => this.inner.Close();

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    this.inner.Dispose();
                }

                base.Dispose(disposing);
            }

            private bool IsOffset(int ordinal) => this.inner.GetDataTypeName(ordinal) == "timestamp with time zone";
        }
    }
}
