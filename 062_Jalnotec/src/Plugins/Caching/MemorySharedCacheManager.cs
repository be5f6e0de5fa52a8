/*
 * Provides the shared-cache interface on top of the local ICacheManager, keyed as "region-key".
 * For example, region Products and key 42 give "Products-42". The list methods do the work and the
 * single-item overloads wrap their one parameter in a list. Get and GetOrAdd are lazy iterators,
 * so nothing is read, built or stored until the caller enumerates them. The single overloads call
 * Last(), which enumerates fully. The async methods run synchronously and return a completed task.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Caching.SharedCacheManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Jalnotec.Plugins.Caching
{
    [DependencySystemSetting("Performance", "SharedCacheManager", "None")]
    public sealed class MemorySharedCacheManager : ISharedCacheManager, ISingletonLifetime
    {
        private readonly ICacheManager cacheManager;

        public MemorySharedCacheManager(ICacheManager cacheManager)
        {
            this.cacheManager = cacheManager;
        }

        public IEnumerable<SharedCacheResult<T>> Get<T>(IEnumerable<SharedCacheParameter> parameters)
        {
            foreach (SharedCacheParameter parameter in parameters)
            {
                var cacheKey = GetCacheKey(parameter);

                // A missing key, or a key that holds a cached null, leaves this as default(T).
                T cachedItem = default;
                var value = this.cacheManager.Get(cacheKey);
                if (value != null)
                {
                    cachedItem = (T)value;
                }

                // Results come out in the same order as the parameters, one for each, whether the
                // key was found or not.
                yield return new SharedCacheResult<T>(parameter.SharedCacheRegion, parameter.SharedCacheKey, false, cachedItem);
            }
        }

        public SharedCacheResult<T> Get<T>(SharedCacheParameter parameter)
        {
            return this.Get<T>(new List<SharedCacheParameter> { parameter }).Last();
        }

        public IEnumerable<SharedCacheResult<T>> GetOrAdd<T>(IEnumerable<SharedCacheParameter> parameters, Func<IEnumerable<SharedCacheParameter>, IEnumerable<KeyValuePair<SharedCacheParameter, T>>> factory, TimeSpan validFor)
        {
            var sharedCacheParametersToAdd = new List<SharedCacheParameter>();
            foreach (SharedCacheParameter parameter in parameters)
            {
                SharedCacheResult<T> sharedCacheResult = this.Get<T>(parameter);
                // The raw cache entry is checked, so a cached default such as 0 counts as a hit
                // while a missing key does not.
                if (this.cacheManager.Get(GetCacheKey(parameter)) != null)
                {
                    yield return sharedCacheResult;
                    continue;
                }

                // Misses are gathered so that the factory is called once for all of them, not once
                // per key.
                sharedCacheParametersToAdd.Add(new SharedCacheParameter(sharedCacheResult.SharedCacheRegion, sharedCacheResult.SharedCacheKeyValue));
            }

            if (!sharedCacheParametersToAdd.Any())
            {
                yield break;
            }

            // The factory decides which keys come back; only the pairs it returns are stored and
            // yielded, after all the hits.
            var valuesToAdd = factory(sharedCacheParametersToAdd);
            foreach (KeyValuePair<SharedCacheParameter, T> valueToAdd in valuesToAdd)
            {
                // The task is not awaited; the memory implementation has already finished storing
                // when it returns.
                this.AddOrUpdateAsync(new AddSharedCacheParameter<T>(valueToAdd.Key, valueToAdd.Value), validFor);
                yield return new SharedCacheResult<T>(valueToAdd.Key.SharedCacheRegion, valueToAdd.Key.SharedCacheKey, false, valueToAdd.Value);
            }
        }

        public SharedCacheResult<T> GetOrAdd<T>(SharedCacheParameter parameter, Func<SharedCacheParameter, KeyValuePair<SharedCacheParameter, T>> factory, TimeSpan validFor)
        {
            // The list wrapper passes only the first parameter to the single-item factory, and
            // Last() returns its result, or the cache hit when there is one.
            return this.GetOrAdd<T>(new List<SharedCacheParameter> { parameter }, delegate (IEnumerable<SharedCacheParameter> parameters) { return new List<KeyValuePair<SharedCacheParameter, T>> { factory(parameters.First()) }; }, validFor).Last();
        }

        public Task AddOrUpdateAsync<T>(IEnumerable<AddSharedCacheParameter<T>> parameters, TimeSpan validFor)
        {
            foreach (AddSharedCacheParameter<T> parameter in parameters)
            {
                var cacheKey = GetCacheKey<T>(parameter);
                // Remove comes first because ICacheManager.Add does not overwrite an existing key;
                // without it an update would keep the old value.
                cacheManager.Remove(cacheKey);
                cacheManager.Add(cacheKey, parameter.Value, validFor);
            }

            return Task.FromResult(0);
        }

        public Task AddOrUpdateAsync<T>(AddSharedCacheParameter<T> parameter, TimeSpan validFor)
        {
            return this.AddOrUpdateAsync(new List<AddSharedCacheParameter<T>> { parameter }, validFor);
        }

        public Task RemoveAsync(IEnumerable<SharedCacheParameter> parameters)
        {
            foreach (SharedCacheParameter parameter in parameters)
            {
                var cacheKey = GetCacheKey(parameter);
                cacheManager.Remove(cacheKey);
            }

            return Task.FromResult(0);
        }

        public Task RemoveAsync(SharedCacheParameter parameter)
        {
            return RemoveAsync(new List<SharedCacheParameter> { parameter });
        }

        public void Clear()
        {
            this.cacheManager.Clear();
        }

        private static string GetCacheKey(SharedCacheParameter parameter)
        {
            return $"{parameter.SharedCacheRegion}-{parameter.SharedCacheKey}";
        }
        
        /// <summary>
        /// This must build keys the same way as the other GetCacheKey overload, or stored values
        /// would never be found by Get.
        /// </summary>
        private static string GetCacheKey<T>(AddSharedCacheParameter<T> parameter)
        {
            return $"{parameter.SharedCacheRegion}-{parameter.SharedCacheKey}";
        }
    }
}
