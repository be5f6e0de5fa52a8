/*
 * Convenience alias that forwards to ICacheManager.GetOrAdd with key, factory and optional
 * lifetime.
 */
using System;

namespace Jalnotec.Core.Interfaces.Plugins.Caching
{
    public static class CacheManagerExtensions
    {
        public static T Get<T>(this ICacheManager cacheManager, string key, Func<T> factory, TimeSpan? validFor = null)
        {
            // A null validFor is passed through unchanged.
            return cacheManager.GetOrAdd(key, factory, validFor);
        }
    }
}
