/*
 * Stores cache entries as rows of the SharedCache table, one row per region and key, each holding
 * the protobuf bytes of the value and an absolute expiry time. Every public method goes through
 * Run, which opens a fresh connection for each statement. As a result, reads and writes happen one
 * key at a time, and the only state kept between calls is the connection string provider. Lookups
 * skip rows whose expiry has passed. GetOrAdd reads first, hands all the keys it found no value
 * for to the caller's factory in one call, then writes and returns what the factory produced.
 */
namespace Jalnotec.Plugins.Caching
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching.SharedCacheManager;
    using Jalnotec.Core.Interfaces.Providers;
    using ProtoBuf;

    /// <summary>
    /// The shared cache of setting Performance SharedCacheManager "SqlServer", the setting's default:
    /// entries in the commerce database's SharedCache table (key "region-key", the value serialized
    /// by protobuf, its expiry), so that every server of the site shares them.
    /// </summary>
    [DependencySystemSetting("Performance", "SharedCacheManager", "SqlServer")]
    public sealed class SqlServerSharedCacheManager : ISharedCacheManager, ISingletonLifetime, IDependency
    {
        /// <summary>
        /// Asked for its connection string on every statement, not once here.
        /// </summary>
        private readonly IConnectionStringProvider connectionStringProvider;

        public SqlServerSharedCacheManager(IConnectionStringProvider connectionStringProvider)
        {
            this.connectionStringProvider = connectionStringProvider;
        }

        public IEnumerable<SharedCacheResult<T>> Get<T>(IEnumerable<SharedCacheParameter> parameters)
        {
            foreach (var parameter in parameters)
            {
                var value = this.Run(
                    "SELECT Value FROM SharedCache WHERE CacheKey = @CacheKey AND ExpiresOn > @Now",
                    command => command.ExecuteScalar(),
                    ("@CacheKey", GetCacheKey(parameter.SharedCacheRegion, parameter.SharedCacheKey)),
                    ("@Now", DateTimeOffset.UtcNow));
                // ExecuteScalar gives null for no row and DBNull for a null Value column; neither
                // is a byte[], so both produce default(T).
                yield return new SharedCacheResult<T>(parameter.SharedCacheRegion, parameter.SharedCacheKey, false, value is byte[] bytes ? Deserialize<T>(bytes) : default);
            }
        }

        public SharedCacheResult<T> Get<T>(SharedCacheParameter parameter)
        {
            // Single throws unless exactly one result comes back, which the one-element array
            // ensures.
            return this.Get<T>(new[] { parameter }).Single();
        }

        /// <summary>
        /// Results come out in two groups: first the cached hits in input order, then whatever the
        /// factory returns, so the output order need not match the input.
        /// </summary>
        public IEnumerable<SharedCacheResult<T>> GetOrAdd<T>(IEnumerable<SharedCacheParameter> parameters, Func<IEnumerable<SharedCacheParameter>, IEnumerable<KeyValuePair<SharedCacheParameter, T>>> factory, TimeSpan validFor)
        {
            var missing = new List<SharedCacheParameter>();
            foreach (var result in this.Get<T>(parameters))
            {
                // A miss is any result whose value is null, which covers both absent and expired
                // keys.
                if (result.CachedValue != null)
                {
                    yield return result;
                }
                else
                {
                    // Rebuilds the parameter from the result's region and key value, since only
                    // the result is at hand inside this loop.
                    missing.Add(new SharedCacheParameter(result.SharedCacheRegion, result.SharedCacheKeyValue));
                }
            }

            // With no misses the factory is never called.
            if (!missing.Any())
            {
                yield break;
            }

            // The factory gets all the misses in one call; every pair it returns is written and
            // yielded, whether or not its key was among the misses.
            foreach (var added in factory(missing))
            {
                // The write is complete before the value is yielded, so other servers can read it
                // as soon as the caller sees the result.
                this.AddOrUpdateAsync(new AddSharedCacheParameter<T>(added.Key, added.Value), validFor);
                yield return new SharedCacheResult<T>(added.Key.SharedCacheRegion, added.Key.SharedCacheKey, false, added.Value);
            }
        }

        public SharedCacheResult<T> GetOrAdd<T>(SharedCacheParameter parameter, Func<SharedCacheParameter, KeyValuePair<SharedCacheParameter, T>> factory, TimeSpan validFor)
        {
            // Adapts the single-key factory by calling it on the first, and only, missing
            // parameter; it is never called when the key is cached.
            return this.GetOrAdd(new[] { parameter }, parameters => new[] { factory(parameters.First()) }, validFor).Single();
        }

        /// <summary>Writes at once; the task returned is complete.</summary>
        public Task AddOrUpdateAsync<T>(IEnumerable<AddSharedCacheParameter<T>> parameters, TimeSpan validFor)
        {
            foreach (var parameter in parameters)
            {
                // Delete then insert keeps at most one row per key; when a key appears twice in
                // the list, the later value replaces the earlier one.
                this.Run(
                    "DELETE FROM SharedCache WHERE CacheKey = @CacheKey; INSERT INTO SharedCache (CacheKey, Value, ExpiresOn) VALUES (@CacheKey, @Value, @ExpiresOn)",
                    command => command.ExecuteNonQuery(),
                    ("@CacheKey", GetCacheKey(parameter.SharedCacheRegion, parameter.SharedCacheKey)),
                    ("@Value", Serialize(parameter.Value)),
                    ("@ExpiresOn", DateTimeOffset.UtcNow.Add(validFor)));
            }

            return Task.CompletedTask;
        }

        public Task AddOrUpdateAsync<T>(AddSharedCacheParameter<T> parameter, TimeSpan validFor)
        {
            return this.AddOrUpdateAsync(new[] { parameter }, validFor);
        }

        public Task RemoveAsync(IEnumerable<SharedCacheParameter> parameters)
        {
            foreach (var parameter in parameters)
            {
                // A key with no row is not an error; the delete simply affects zero rows.
                this.Run("DELETE FROM SharedCache WHERE CacheKey = @CacheKey", command => command.ExecuteNonQuery(), ("@CacheKey", GetCacheKey(parameter.SharedCacheRegion, parameter.SharedCacheKey)));
            }

            return Task.CompletedTask;
        }

        public Task RemoveAsync(SharedCacheParameter parameter)
        {
            return this.RemoveAsync(new[] { parameter });
        }

        public void Clear()
        {
            // Removes every region's entries, expired or not.
            this.Run("DELETE FROM SharedCache", command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// The connection and command are disposed on return, so no connection is held between
        /// statements.
        /// </summary>
        private object Run(string sql, Func<System.Data.IDbCommand, object> execute, params (string Name, object Value)[] parameters)
        {
            using (var connection = DbConnectionFactory.Create(this.connectionStringProvider.ConnectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                foreach (var parameter in parameters)
                {
                    // Values travel as command parameters rather than inside the SQL text, so a
                    // key containing quotes is stored exactly as given.
                    DbConnectionFactory.AddParameter(command, parameter.Name, parameter.Value);
                }

                return execute(command);
            }
        }

        private static string GetCacheKey(SharedCacheRegion region, string key)
        {
            // Joins the region's string form and the key with a hyphen: a region whose string form
            // is Catalog and the key 42 give Catalog-42.
            return $"{region}-{key}";
        }

        private static byte[] Serialize<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                // The bytes carry no type name, so Deserialize must be called with the same T that
                // was written.
                Serializer.Serialize(stream, value);
                return stream.ToArray();
            }
        }

        private static T Deserialize<T>(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                return Serializer.Deserialize<T>(stream);
            }
        }
    }
}
