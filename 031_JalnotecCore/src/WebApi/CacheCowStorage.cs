/*
 * Keeps CacheCow's entity tags in a SQL table, one row per cache key hash with its route pattern,
 * resource URI, tag and last-modified time. Each IEntityTagStore method builds one parameterized
 * command inside the base class's RunCommand and returns what that command yields. Lookups and
 * removals go by key hash, resource URI or route pattern, which the create script indexes. Times
 * are written as UTC and read back marked as UTC.
 */
namespace Jalnotec.Core.WebApi
{
    using System;
    using System.Collections.Concurrent;
    using System.Data.SqlClient;
    using System.Net.Http.Headers;

    using CacheCow.Common;

    using Jalnotec.Core.Utilities;

    internal sealed class CacheCowStorage : TempDbSharedCache, IEntityTagStore
    {
        public CacheCowStorage(string connectionString)
            : base(connectionString, "ETag")
        {
        }

        /// <summary>
        /// The key hash is the primary key, so each cache key has at most one row; the two extra
        /// indexes serve removal by resource URI and by route pattern.
        /// </summary>
        protected override string GetCreateTableCommandText() => "create table " + TableName + @"(
    CacheKeyHash binary(20) primary key not null,
    RoutePattern nvarchar(256) not null,
    ResourceUri nvarchar(256) not null,
    ETag nvarchar(100) not null,
    LastModified datetime2 not null
);

create index RoutePattern on " + TableName + @" ( RoutePattern );
create index ResourceUri on " + TableName + " ( ResourceUri );";

        bool IEntityTagStore.TryGetValue(CacheKey key, out TimedEntityTagHeaderValue eTag)
        {
            // The nolock hint reads without waiting on other writers' locks, so a lookup may see a
            // row that another transaction has not yet committed.
            eTag = RunCommand(command =>
            {
                command.CommandText = "set nocount on;" + @"
select ETag, LastModified
from " + TableName + @" with ( nolock )
where CacheKeyHash = @CacheKeyHash";

                command.Parameters.AddWithValue("@CacheKeyHash", key.Hash);

                using (var reader = command.ExecuteReader())
                {
                    // No row means no stored tag: the null result makes the method return false.
                    if (!reader.Read())
                        return null;

                    // datetime2 stores no kind, so the value read is marked as UTC to match how
                    // AddOrUpdate writes it.
                    var nextResult = new TimedEntityTagHeaderValue(reader.GetString(0))
                    {
                        LastModified = DateTime.SpecifyKind(reader.GetDateTime(1), DateTimeKind.Utc),
                    };

                    return nextResult;
                }
            });

            return eTag is not null;
        }

        void IEntityTagStore.AddOrUpdate(CacheKey key, TimedEntityTagHeaderValue eTag)
        {
            RunCommand(command =>
            {
                // The merge updates the row for an existing hash and inserts one otherwise, so a
                // repeated call for the same key replaces its tag rather than failing on the
                // primary key.
                command.CommandText = "set nocount on;" + @"
merge " + TableName + @" target
using ( select @CacheKeyHash ) source ( CacheKeyHash )
on target.CacheKeyHash = source.CacheKeyHash
when matched then update set
ETag = @ETag,
LastModified = @LastModified,
RoutePattern = @RoutePattern,
ResourceUri	 = @ResourceUri
when not matched then insert
(CacheKeyHash, RoutePattern, ResourceUri, ETag, LastModified)
values (@CacheKeyHash, @RoutePattern, @ResourceUri, @ETag, @LastModified);";

                var parameters = command.Parameters;
                parameters.AddWithValue("@CacheKeyHash", key.Hash);
                parameters.AddWithValue("@RoutePattern", key.RoutePattern);
                parameters.AddWithValue("@ResourceUri", key.ResourceUri);
                parameters.AddWithValue("@ETag", ((EntityTagHeaderValue)eTag).Tag);
                // ToUniversalTime treats a value of unspecified kind as local time before
                // converting it.
                parameters.AddWithValue("@LastModified", eTag.LastModified.ToUniversalTime());

                command.ExecuteNonQuery();
            });
        }

        int IEntityTagStore.RemoveResource(string resourceUri)
        {
            return RunCommand(command =>
            {
                // nocount is off here so ExecuteNonQuery returns the number of deleted rows, which
                // is this method's result.
                command.CommandText = "set nocount off;" + @"
delete " + TableName + @" where ResourceUri = @ResourceUri";

                command.Parameters.AddWithValue("@ResourceUri", resourceUri);

                return command.ExecuteNonQuery();
            });
        }

        bool IEntityTagStore.TryRemove(CacheKey key)
        {
            return RunCommand(command =>
            {
                command.CommandText = "set nocount off;" + @"
delete " + TableName + @" where CacheKeyHash = @CacheKeyHash";

                command.Parameters.AddWithValue("@CacheKeyHash", key.Hash);

                // True only when a row for the hash existed and was deleted.
                return command.ExecuteNonQuery() > 0;
            });
        }

        int IEntityTagStore.RemoveAllByRoutePattern(string routePattern)
        {
            return RunCommand(command =>
            {
                command.CommandText = "set nocount off;" + @"
delete " + TableName + @" where RoutePattern = @RoutePattern";

                command.Parameters.AddWithValue("@RoutePattern", routePattern);

                return command.ExecuteNonQuery();
            });
        }

        void IEntityTagStore.Clear()
        {
            RunCommand(command =>
            {
                // Deletes in batches of 1000 until no row is seen; readpast skips rows locked by
                // others, so the loop ends once only locked rows remain and those rows stay.
                command.CommandText = "set nocount on;" + @"
while exists ( select 1 from " + TableName + @" with ( readpast ) )
    delete top ( 1000 ) " + TableName + @" with ( readpast );";

                command.ExecuteNonQuery();
            });
        }
    }
}
