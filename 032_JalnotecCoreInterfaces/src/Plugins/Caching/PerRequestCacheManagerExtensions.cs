/*
 * Read-through helper for the per-request cache: the factory runs only when the key is missing.
 */
using System;

namespace Jalnotec.Core.Interfaces.Plugins.Caching
{
    public static class PerRequestCacheManagerExtensions
    {
        public static T Get<T>(this IPerRequestCacheManager cacheManager, string key, Func<T> factory)
        {
            // On a miss the fresh value is stored and returned directly, so it is not read back
            // from the cache.
            if (!cacheManager.Contains(key))
            {
                // If the factory throws, the exception propagates and nothing is added.
                var result = factory();
                cacheManager.Add(key, result);
                return result;
            }

            // On a hit the factory is never called.
            return cacheManager.Get<T>(key);
        }
    }
}
