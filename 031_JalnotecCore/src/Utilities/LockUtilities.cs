/*
 * Implements a named lock shared across servers as rows in a Semaphore table, each holding an
 * expiry time and the host that created it. CreateSemaphore inserts a row only when no unexpired
 * row with that name exists, deleting expired ones first. SemaphoreIsActive counts unexpired rows,
 * and DeleteSemaphore removes the rows this host created. TryEnter polls the first two in a retry
 * loop, and every statement runs through ExecuteSqlQuery in its own connection and transaction,
 * with the SQL text chosen by DbConnectionFactory.IsSqlServer.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using System.Threading;
using Jalnotec.Common.Exceptions;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;

namespace Jalnotec.Core.Utilities
{
    public class LockUtilities : ILockUtilities, IDependency
    {
        private IConnectionStringProvider _connectionStringProvider;

        public LockUtilities(IConnectionStringProvider connectionStringProvider)
        {
            this._connectionStringProvider = connectionStringProvider;
        }

        /// <summary>
        /// Identifies this host in RequestingServer: the DNS host name when it can be read,
        /// otherwise the machine name.
        /// </summary>
        private static string ServerName
        {
            get
            {
                try
                {
                    return Dns.GetHostName();
                }
                catch
                {
                    return Environment.MachineName;
                }
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when the name is already held, because the query then
        /// returns 0 instead of the 1 it returns after an insert. An expired row for the name does
        /// not block; it is deleted in the same batch before the insert. Example: a validFor of 30
        /// seconds sets ExpiresOn to 30 seconds after DateTimeProvider's now.
        /// </summary>
        public void CreateSemaphore(string name, TimeSpan validFor, string value = null)
        {
            SqlParameter[] parameters = new SqlParameter[5]
            {
                new SqlParameter("name", name),
                new SqlParameter("value", value ?? string.Empty),
                new SqlParameter("expiresOn", DateTimeProvider.Current.Now.Add(validFor)),
                new SqlParameter("requestingServer", ServerName),
                new SqlParameter("now", DateTimeProvider.Current.Now)
            };
            // Both branches return an int so that the unboxing cast succeeds. The non-SQL Server
            // branch does the delete and the conditional insert in one data-modifying WITH
            // statement and counts the inserted rows.
            if ((int) this.ExecuteSqlQuery(!DbConnectionFactory.IsSqlServer
                ? @"WITH expired AS (DELETE FROM Semaphore WHERE Name = @name AND ExpiresOn < @now),
                    added AS (INSERT INTO Semaphore (Name, Value, ExpiresOn, RequestingServer)
                        SELECT @name, @value, @expiresOn, @requestingServer WHERE NOT EXISTS (SELECT 1 FROM Semaphore WHERE Name = @name AND ExpiresOn >= @now) RETURNING 1)
                    SELECT CAST(COUNT(*) AS int) FROM added"
                : "IF NOT EXISTS (SELECT * FROM [dbo].[Semaphore] WHERE Name = @name AND ExpiresOn >= @now)\r\n                BEGIN\r\n                  DELETE FROM [dbo].[Semaphore] WHERE Name = @name AND ExpiresOn < @now;\r\n                  INSERT INTO [dbo].[Semaphore] (Name, Value, ExpiresOn, RequestingServer)\r\n                    VALUES ( @name, @value, @expiresOn, @requestingServer);\r\n                  SELECT 1;\r\n                END\r\n                ELSE SELECT 0;", parameters, true) != 1)
                throw new InvalidOperationException("Failed to create semaphore with name '" + name + "'.");
        }

        /// <summary>
        /// A row whose ExpiresOn has passed counts as inactive even though it was never deleted.
        /// </summary>
        public bool SemaphoreIsActive(string name)
        {
            SqlParameter[] parameters = new SqlParameter[2]
            {
                new SqlParameter("name", name),
                new SqlParameter("now", DateTimeProvider.Current.Now)
            };
            return (int) this.ExecuteSqlQuery(DbConnectionFactory.IsSqlServer
                ? "SELECT COUNT(*) FROM [dbo].[Semaphore] WHERE Name = @name AND ExpiresOn >= @now"
                : "SELECT CAST(COUNT(*) AS int) FROM Semaphore WHERE Name = @name AND ExpiresOn >= @now", parameters, true) > 0;
        }

        /// <summary>
        /// Deletes regardless of expiry, but only rows stamped with this host's name, so one host
        /// cannot release a lock that another host holds.
        /// </summary>
        public void DeleteSemaphore(string name)
        {
            SqlParameter[] parameters = new SqlParameter[2]
            {
                new SqlParameter("name", name),
                new SqlParameter("requestingServer", ServerName)
            };
            this.ExecuteSqlQuery(DbConnectionFactory.IsSqlServer
                ? "DELETE FROM [dbo].[Semaphore] WHERE Name = @name AND RequestingServer = @requestingServer"
                : "DELETE FROM Semaphore WHERE Name = @name AND RequestingServer = @requestingServer", parameters, false);
        }

        /// <summary>
        /// Each attempt checks for an active lock and, if none exists, tries to create one; success
        /// ends the loop. Between attempts it sleeps for validFor divided by numberOfTries, with
        /// the division done after the int cast, so 1000 ms over 3 tries sleeps 333 ms. On the last
        /// attempt an active lock throws TimeoutException and a failed create rethrows its
        /// exception; with numberOfTries of zero or less the loop never runs and no lock is taken.
        /// </summary>
        public void TryEnter(string name, TimeSpan validFor, int numberOfTries, string value = null)
        {
            for (int index = 0; index < numberOfTries; ++index)
            {
                if (this.SemaphoreIsActive(name))
                {
                    if (index == numberOfTries - 1)
                        throw new TimeoutException("Unable to create semaphore '" + name + "'");
                }
                else
                {
                    try
                    {
                        this.CreateSemaphore(name, validFor);
                        break;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.For(this).Debug(ex.Message, ex);
                        if (index == numberOfTries - 1)
                            throw;
                    }
                }
                Thread.Sleep((int) validFor.TotalMilliseconds / numberOfTries);
            }
        }

        /// <summary>
        /// The SqlParameter objects only carry names and values; each one is re-added through
        /// DbConnectionFactory.AddParameter so it matches whatever connection the factory created.
        /// The transaction commits only after the command succeeds; on an exception it is disposed
        /// without a commit.
        /// </summary>
        private object ExecuteSqlQuery(string sql, SqlParameter[] parameters = null, bool executeScalar = false)
        {
            object result = null;
            using (var sqlConnection = DbConnectionFactory.Create(this._connectionStringProvider.ConnectionString))
            {
                sqlConnection.Open();
                using (var sqlTransaction = sqlConnection.BeginTransaction())
                {
                    using (var sqlCommand = sqlConnection.CreateCommand())
                    {
                        sqlCommand.CommandText = sql;
                        sqlCommand.Transaction = sqlTransaction;
                        foreach (var parameter in parameters ?? new SqlParameter[0])
                            DbConnectionFactory.AddParameter(sqlCommand, parameter.ParameterName, parameter.Value);
                        if (executeScalar)
                            result = sqlCommand.ExecuteScalar();
                        else
                            sqlCommand.ExecuteNonQuery();
                        sqlTransaction.Commit();
                        return result;
                    }
                }
            }
        }
    }
}
