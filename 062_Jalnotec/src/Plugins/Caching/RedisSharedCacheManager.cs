/*
 * Stores and reads values in Redis through one ConnectionMultiplexer opened when the manager is
 * built, serializing each value with protobuf-net into a byte string under a key of the form
 * region-key. Single-item methods wrap their input in a one-element collection and delegate to the
 * batch versions. GetOrAdd reads each parameter through Get and yields the hits. It then calls the
 * factory once for all misses, writes those values back with the given expiry and yields them too.
 * Writes and removals return the Redis tasks, and Clear flushes a whole database.
 */
namespace Jalnotec.Plugins.Caching
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using Jalnotec.Core.Interfaces.Plugins.Caching.SharedCacheManager;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Common.Providers;
    using StackExchange.Redis;
    using ProtoBuf;

    [DependencySystemSetting("Performance", "SharedCacheManager", "Redis")]
    // ReSharper disable once UnusedMember.Global
    public sealed class RedisSharedCacheManager : ISharedCacheManager, ISingletonLifetime, IDependency, IDisposable
    {
        private readonly ConnectionMultiplexer connectionMultiplexer;

        public RedisSharedCacheManager()
        {
            // Connect is synchronous, so the constructor blocks while the connection to the
            // RedisUrl setting is established.
            this.connectionMultiplexer = ConnectionMultiplexer.Connect(AppSettingProvider.Current["RedisUrl"]);
        }

        public void Dispose()
        {
            this.connectionMultiplexer?.Dispose();
        }

        public IEnumerable<SharedCacheResult<T>> Get<T>(IEnumerable<SharedCacheParameter> parameters)
        {
            var db = this.connectionMultiplexer.GetDatabase();

            var parameterArray = parameters.ToArray();

            var cacheKeys = parameterArray
                .Select(o => (RedisKey)GetCacheKey(o))
                .ToArray();

            // Passing an array issues one multi-key read whose results come back in key order, so
            // values[i] lines up with parameterArray[i]; keys absent from Redis give default(T).
            var serializedValues = db.StringGet(cacheKeys);

            var values = serializedValues.Select(o => o.HasValue ? DeserializeValue<T>((byte[])o) : default).ToArray();

            // Because the method is an iterator, none of the Redis work above runs until the
            // caller starts enumerating the result.
            for (var i = 0; i < parameterArray.Length; i++)
                yield return new SharedCacheResult<T>(parameterArray[i].SharedCacheRegion, parameterArray[i].SharedCacheKey, false, values[i]);
        }

        public SharedCacheResult<T> Get<T>(SharedCacheParameter parameter)
        {
            return this.Get<T>(new[] { parameter }).Last();
        }

        public IEnumerable<SharedCacheResult<T>> GetOrAdd<T>(IEnumerable<SharedCacheParameter> parameters, Func<IEnumerable<SharedCacheParameter>, IEnumerable<KeyValuePair<SharedCacheParameter, T>>> factory, TimeSpan validFor)
        {
            var sharedCacheParametersToAdd = new List<SharedCacheParameter>();

            foreach (var parameter in parameters)
            {
                var result = this.Get<T>(parameter);

                // A cached value equal to default(T), such as 0 for int or null for a reference
                // type, is treated as a miss and sent to the factory.
                if (!EqualityComparer<T>.Default.Equals(result.CachedValue, default(T)))
                    yield return result;
                else
                    sharedCacheParametersToAdd.Add(new SharedCacheParameter(result.SharedCacheRegion, result.SharedCacheKeyValue));
            }

            if (!sharedCacheParametersToAdd.Any())
                yield break;

            // The factory runs once with all misses, and only after every hit has been yielded;
            // for A hit, B miss, C hit, the caller sees A, then C, then the factory's result for
            // B.
            var addSharedCacheParametersResult = factory(sharedCacheParametersToAdd);

            foreach (var sharedCacheObject in addSharedCacheParametersResult)
            {
                this.AddOrUpdateAsync(new AddSharedCacheParameter<T>(sharedCacheObject.Key, sharedCacheObject.Value), validFor);

                yield return new SharedCacheResult<T>(sharedCacheObject.Key.SharedCacheRegion, sharedCacheObject.Key.SharedCacheKey, false, sharedCacheObject.Value);
            }
        }

        public SharedCacheResult<T> GetOrAdd<T>(SharedCacheParameter parameter, Func<SharedCacheParameter, KeyValuePair<SharedCacheParameter, T>> factory, TimeSpan validFor)
        {
            return this.GetOrAdd(new[] { parameter }, parameters => new List<KeyValuePair<SharedCacheParameter, T>> { factory(parameters.First()) }, validFor).Last();
        }

        public Task AddOrUpdateAsync<T>(IEnumerable<AddSharedCacheParameter<T>> parameters, TimeSpan validFor)
        {
            var serializeTasks = new List<Task>();
            var db = this.connectionMultiplexer.GetDatabase();

            foreach (var parameter in parameters)
            {
                // Each key gets its own write with validFor as its expiry; Task.WhenAll below
                // completes when every write finishes and faults if any write fails.
                var task = db.StringSetAsync(GetCacheKey(parameter), SerializeValue(parameter.Value), validFor);
                serializeTasks.Add(task);
            }

            return Task.WhenAll(serializeTasks);
        }

        public Task AddOrUpdateAsync<T>(AddSharedCacheParameter<T> parameter, TimeSpan validFor)
        {
            return this.AddOrUpdateAsync(new List<AddSharedCacheParameter<T>> { parameter }, validFor);
        }

        public Task RemoveAsync(IEnumerable<SharedCacheParameter> parameters)
        {
            var db = this.connectionMultiplexer.GetDatabase();

            // All keys are deleted in a single call, and keys that do not exist are skipped by
            // Redis.
            return db.KeyDeleteAsync(parameters.Select(o => (RedisKey)GetCacheKey(o)).ToArray());
        }

        public Task RemoveAsync(SharedCacheParameter parameter)
        {
            return this.RemoveAsync(new List<SharedCacheParameter> { parameter });
        }

        public void Clear()
        {
            // Only the first configured endpoint is flushed, in its default database.
            var endpoint = this.connectionMultiplexer.GetEndPoints(true).First();

            this.connectionMultiplexer.GetServer(endpoint).FlushDatabase();
        }

        /// <summary>
        /// Region "users" and key 42 give "users-42"; the overload below builds the same format, so
        /// writes and reads meet on one key.
        /// </summary>
        private static string GetCacheKey(SharedCacheParameter parameter)
        {
            return $"{parameter.SharedCacheRegion}-{parameter.SharedCacheKey}";
        }

        private static string GetCacheKey<T>(AddSharedCacheParameter<T> parameter)
        {
            return $"{parameter.SharedCacheRegion}-{parameter.SharedCacheKey}";
        }

        /// <summary>
        /// The bytes produced by protobuf-net are stored as the Redis string value, and
        /// DeserializeValue reverses the process for the same T.
        /// </summary>
        private static byte[] SerializeValue<T>(T value)
        {
            using (var ms = new MemoryStream())
            {
                Serializer.Serialize(ms, value);

                return ms.ToArray();
            }
        }

        private static T DeserializeValue<T>(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                return Serializer.Deserialize<T>(ms);
            }
        }
    }
}
