// Stand-in for an EF6 provider for PostgreSQL, which no registry here serves: SQL Server can't be had
// on these machines, so the program's EF6 model (CommerceContext) runs on PostgreSQL through Npgsql.
// Written from what EF6 calls on a provider: the manifest of store types, SQL from command trees,
// and creating, finding and dropping a database from the model's store items. Registered for the
// ADO.NET invariant name "Npgsql" in the <entityFramework> section of the config (see README).
namespace PostgreSql.EntityFramework
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    using System.Linq;
    using Npgsql;

    public class ProviderServices : DbProviderServices
    {
        public const string InvariantName = "Npgsql";

        private static readonly ProviderManifest Manifest = new ProviderManifest();

        /// <summary>The instance EF6 takes when the config names this type.</summary>
        public static ProviderServices Instance { get; } = new ProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            command.CommandText = SqlGenerator.Generate(commandTree, command);
            foreach (var parameter in commandTree.Parameters)
            {
                command.Parameters.Add(new NpgsqlParameter(parameter.Key, Types.DbType(parameter.Value)));
            }

            return new CommandDefinition(command);
        }

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
        {
            parameter.Value = Types.Value(value);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection) => ProviderManifest.Token;

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => Manifest;

        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection) => Ddl.CreateScript(storeItemCollection);

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var database = new NpgsqlConnectionStringBuilder(connection.ConnectionString).Database;
            return Convert.ToInt32(OnServer(connection, "SELECT COUNT(*) FROM pg_database WHERE datname = @name", database, true)) > 0;
        }

        /// <summary>Creates the database when it is missing, then the model's tables that it lacks.</summary>
        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var database = new NpgsqlConnectionStringBuilder(connection.ConnectionString).Database;
            if (!this.DbDatabaseExists(connection, commandTimeout, storeItemCollection))
            {
                OnServer(connection, "CREATE DATABASE " + SqlGenerator.Quote(database), null, false);
            }

            var wasClosed = connection.State == System.Data.ConnectionState.Closed;
            if (wasClosed)
            {
                connection.Open();
            }

            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = Ddl.CreateScript(storeItemCollection);
                    command.CommandTimeout = commandTimeout ?? 0;
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                if (wasClosed)
                {
                    connection.Close();
                }
            }
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            NpgsqlConnection.ClearAllPools();
            var database = new NpgsqlConnectionStringBuilder(connection.ConnectionString).Database;
            OnServer(connection, "DROP DATABASE IF EXISTS " + SqlGenerator.Quote(database) + " WITH (FORCE)", null, false);
        }

        public override object GetService(Type type, object key)
        {
            return type == typeof(TableExistenceChecker) ? new TableChecker() : base.GetService(type, key);
        }

        /// <summary>Hands EF6 a copy of the prepared command each time.</summary>
        private sealed class CommandDefinition : DbCommandDefinition
        {
            private readonly NpgsqlCommand prototype;

            public CommandDefinition(NpgsqlCommand prototype)
            {
                this.prototype = prototype;
            }

            public override DbCommand CreateCommand()
            {
                var command = new NpgsqlCommand(this.prototype.CommandText);
                foreach (NpgsqlParameter parameter in this.prototype.Parameters)
                {
                    command.Parameters.Add(new NpgsqlParameter(parameter.ParameterName, parameter.NpgsqlDbType) { Value = parameter.Value });
                }

                return new Command(command);
            }
        }

        /// <summary>Runs one statement on the server's maintenance database, as the connection's user.</summary>
        private static object OnServer(DbConnection connection, string sql, string name, bool scalar)
        {
            var builder = new NpgsqlConnectionStringBuilder(connection.ConnectionString) { Database = "postgres", Pooling = false };
            using (var server = new NpgsqlConnection(builder.ConnectionString))
            using (var command = new NpgsqlCommand(sql, server))
            {
                server.Open();
                if (name != null)
                {
                    command.Parameters.AddWithValue("name", name);
                }

                return scalar ? command.ExecuteScalar() : command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Tells EF6 whether the model's tables are there. Only when all of them are does it count the
        /// database as filled; otherwise EF6 runs the create script, which adds the missing ones.
        /// </summary>
        private sealed class TableChecker : TableExistenceChecker
        {
            public override bool AnyModelTableExistsInDatabase(ObjectContext context, DbConnection connection, IEnumerable<EntitySet> modelTables, string edmMetadataContextTableName)
            {
                var tables = Ddl.Tables(modelTables).ToList();
                var wasClosed = connection.State == System.Data.ConnectionState.Closed;
                if (wasClosed)
                {
                    connection.Open();
                }

                try
                {
                    var existing = new HashSet<string>();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT table_schema || '.' || table_name FROM information_schema.tables";
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                existing.Add(reader.GetString(0));
                            }
                        }
                    }

                    return tables.All(o => existing.Contains(o.Key + "." + o.Value));
                }
                finally
                {
                    if (wasClosed)
                    {
                        connection.Close();
                    }
                }
            }
        }
    }
}
