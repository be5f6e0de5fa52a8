/*
 * Hands out new content keys from the SeqContentKey identity table. Each call empties the table,
 * inserts a default row and reads back the generated identity, using SQL Server or PostgreSQL
 * syntax as DbConnectionFactory.IsSqlServer selects. If that number is already used as a content
 * key or variant key, a key one above the existing maxima is chosen and written back into the
 * sequence, so later calls continue from there. The unit of work and repository are taken once in
 * the constructor and shared by every call, and each key passes through SequencePrefixProvider
 * before it is returned.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public class ContentKeyProvider : IContentKeyProvider, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;

        protected readonly IContentItemRepository ContentItemRepository;

        public ContentKeyProvider(IUnitOfWorkFactory unitOfWorkFactory)
        {
            // The unit of work is fetched once per provider instance, and the repository comes
            // from that same unit of work, so both share one data context.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            ContentItemRepository = UnitOfWork.GetTypedRepository<IContentItemRepository>();
        }

        public virtual int GetNextContentKey()
        {
            // The scalar is read as decimal because @@IDENTITY yields a numeric value and the
            // PostgreSQL branch casts to numeric. Convert.ToInt32 then narrows it and throws
            // OverflowException beyond the int range.
            var nextContentKey = Convert.ToInt32(UnitOfWork.DataProvider.SqlExecuteScalar<decimal>(DbConnectionFactory.IsSqlServer
                ? "DELETE FROM SeqContentKey; INSERT INTO SeqContentKey DEFAULT VALUES; SELECT @@IDENTITY AS ContentKey;"
                : "WITH d AS (DELETE FROM SeqContentKey) INSERT INTO SeqContentKey DEFAULT VALUES RETURNING CAST(SeqContentKey AS numeric)", (Collection<IDbDataParameter>)null, 90));
            // The check covers both columns, because content keys and variant keys share one
            // number space.
            if (ContentItemRepository.GetTable().Any(o => o.ContentKey == nextContentKey || o.VariantKey == nextContentKey))
            {
                // Only keys below 100000000 count toward the new maximum. A maximum counts as 0
                // when no row matches, and this branch only runs once a collision has been found. Example:
                // content maximum 500 and variant maximum 620 give 621 after the next line.
                nextContentKey = (ContentItemRepository.GetTable().Where(o => o.ContentKey < 100000000).Select(o => (int?)o.ContentKey).Distinct().Max() ?? 0) + 1;
                // VariantKey is nullable here and goes through .Value. Distinct has no effect on
                // the maximum.
                var nextVariantKey = (ContentItemRepository.GetTable().Where(o => o.VariantKey < 100000000).Select(o => (int?)o.VariantKey.Value).Distinct().Max() ?? 0) + 1;
                nextContentKey = (nextContentKey < nextVariantKey ? nextVariantKey : nextContentKey);
                if (!DbConnectionFactory.IsSqlServer)
                {
                    // The serial's next value follows the one set here, as the identity's does.
                    using (var connection = DbConnectionFactory.Create(PrivateConnectionStringProvider.Current.AdminConnectionString))
                    using (var command = connection.CreateCommand())
                    {
                        // This opens its own admin connection outside the unit of work, so the
                        // reseed does not depend on the unit of work's connection.
                        connection.Open();
                        command.CommandText = "SELECT setval(pg_get_serial_sequence('seqcontentkey', 'seqcontentkey'), @nextContentKey)";
                        DbConnectionFactory.AddParameter(command, "nextContentKey", nextContentKey);
                        command.ExecuteScalar();
                    }

                    // PostgreSQL returns here, so the SQL Server reseed below runs only on SQL
                    // Server.
                    return SequencePrefixProvider.Current.AddPrefixIfNeeded(nextContentKey);
                }

                using (var sqlConnection = new System.Data.SqlClient.SqlConnection(PrivateConnectionStringProvider.Current.AdminConnectionString))
                {
                    sqlConnection.Open();
                    using (var sqlCommand = sqlConnection.CreateCommand())
                    {
                        // IDENTITY_INSERT must be ON before a row with an explicit identity value
                        // is inserted. The earlier DELETE leaves this value as the only row.
                        sqlCommand.CommandText = "DELETE FROM SeqContentKey; SET IDENTITY_INSERT SeqContentKey ON; INSERT INTO SeqContentKey (SeqContentKey) VALUES (@nextContentKey); SET IDENTITY_INSERT SeqContentKey OFF;";
                        sqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("nextContentKey", nextContentKey));
                        sqlCommand.ExecuteNonQuery();
                    }
                }
            }

            // This is reached when there is no collision, or after the SQL Server reseed.
            return SequencePrefixProvider.Current.AddPrefixIfNeeded(nextContentKey);
        }
    }
}
