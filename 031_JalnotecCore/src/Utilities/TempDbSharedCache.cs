/*
 * Base for a cache held in a SQL Server global temporary table whose name joins a shared name and
 * the database name, so connections to the same server and database can share it. Subclasses
 * supply the create-table statement and run their reads and writes through RunCommand, each on a
 * short-lived connection with a one-second timeout. When a command fails because the table is
 * gone, RegenerateTable recreates it on the long-lived tableHolder connection, which keeps the
 * table alive until Dispose closes it. Every other failure is swallowed and returns default.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Logging;
using Jalnotec.Core.EntityFramework;

namespace Jalnotec.Core.Utilities
{
    internal abstract class TempDbSharedCache : IDisposable
    {
        private readonly string connectionString;
        private SqlConnection tableHolder;
        private readonly string sharedName;

        protected string TableName { get; }

        protected TempDbSharedCache(string connectionString, string sharedName)
        {
            // Only letters are accepted so the name can go straight into the table name; an empty
            // name is rejected.
            if (sharedName.Length < 1 || !sharedName.All(char.IsLetter))
            {
                throw new ArgumentException("shared name must be between 1 and 20 letters.", nameof(sharedName));
            }

            this.sharedName = sharedName;

            // Application Name is added only when the string has none, which labels the cache's
            // sessions with the shared name.
            if (!connectionString.ContainsIgnoreCase("Application Name"))
            {
                connectionString += ";Application Name=" + sharedName + " Cache";
            }

            this.connectionString = connectionString;

            // Through the commerce connection string's provider, so that the type starts on any
            // database; its commands are SQL Server's and fail elsewhere, which callers take as an
            // empty cache.
            using var connection = DbConnectionFactory.Create(connectionString);
            connection.Open();

            // Example: shared name Price on database Shop-01 gives ##Price_Shop01. Characters that
            // are not letters or digits are dropped so the result is a plain identifier.
            TableName = "##" + sharedName + "_" + new string(connection.Database.Where(char.IsLetterOrDigit).ToArray());
        }

        protected abstract string GetCreateTableCommandText();
        /// <summary>
        /// Rejects any statement that does not start with create table plus TableName, so the
        /// holder connection only ever creates this table.
        /// </summary>
        private string GetCreateTableCommandTextWithChecks()
        {
            var createCommand = GetCreateTableCommandText();
            if (!createCommand.StartsWith("create table " + TableName, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("The table creation command must start with (case insensitive) \"create table {tableName}\" where {tableName} is provided by the tableName parameter.");
            }

            return createCommand;
        }
        
        /// <summary>
        /// Returns true only when this call created the table. It returns false when another thread
        /// holds the lock for more than a second, when the table already exists (error 2714), or on
        /// any other failure; in that last case the holder is disposed and cleared so the next call
        /// opens a fresh one.
        /// </summary>
        private bool RegenerateTable()
        {
            if (!Monitor.TryEnter(this, TimeSpan.FromSeconds(1)))
            {
                return false;
            }

            try
            {
                // The holder is reopened when it is missing or closed, because a global temp table
                // survives only while a session that uses it stays open.
                if (tableHolder == null || (tableHolder.State & ConnectionState.Open) == 0)
                {
                    try
                    {
                        tableHolder?.Dispose();
                    }
                    catch
                    {
                    }

                    tableHolder = new SqlConnection(connectionString);
                    tableHolder.Open();
                }

                using (var command = tableHolder.CreateCommand())
                {
                    command.CommandTimeout = 1;
                    command.CommandText = GetCreateTableCommandTextWithChecks();
                    command.ExecuteNonQuery();
                    LogHelper.For(this).Debug($"Created {sharedName} Cache temp table {TableName}.");
                    return true;
                }
            }
            catch(SqlException sqlException) when (sqlException.Number == 2714)
            {
                // Table already exists.
            }
            catch (Exception exception)
            {
                LogHelper.For(this).Debug($"Creating {sharedName} Cache temp table failed: " + exception.Message, exception);

                try
                {
                    tableHolder?.Dispose();
                }
                catch
                {
                }
                finally
                {
                    tableHolder = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }

            return false;
        }

        protected void RunCommand(Action<SqlCommand> action)
        {
            this.RunCommand(command =>
            {
                action(command);

                return (object) null;
            });
        }

        /// <summary>
        /// Error 208, invalid object name, means the temp table does not exist, so the table is
        /// recreated and the command is retried once. If the table already existed, so
        /// RegenerateTable returns false, or if the retry fails, default(T) is returned, as it is
        /// for every other exception.
        /// </summary>
        protected T RunCommand<T>(Func<SqlCommand, T> func)
        {
            try
            {
                return RunCommand(connectionString, func);
            }
            catch (SqlException exception) when (exception.Number == 208)
            {
                if (RegenerateTable())
                {
                    try
                    {
                        return RunCommand(connectionString, func);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            return default;
        }

        /// <summary>
        /// Closing the holder ends the session that created the table, and SQL Server drops the
        /// table once no other session uses it.
        /// </summary>
        public void Dispose()
        {
            try
            {
                tableHolder?.Dispose();
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Each call opens and disposes its own connection, so commands never share state with the
        /// holder connection, and the one-second timeout bounds every cache command.
        /// </summary>
        internal static T RunCommand<T>(string connectionString, Func<SqlCommand, T> func)
        {
            using var connection = new SqlConnection(connectionString);
            using var command = connection.CreateCommand();
            command.CommandTimeout = 1;
            connection.Open();
            return func(command);
        }
    }
}
