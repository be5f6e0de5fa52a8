/*
 * Keeps two per-thread fallback dictionaries, one keyed by string and one by any object, each
 * created on first access from the current thread. Clear closes every IUnitOfWork value held in
 * either one, then empties both.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Caching
{
    public static class FallBackCache
    {
        /// <summary>
        /// ThreadStatic gives each thread its own field that starts out null, so the getters create
        /// the dictionary lazily instead of relying on an initializer that would run only once.
        /// </summary>
        [ThreadStatic]
        private static Dictionary<string, object> perRequestCacheManagerFallBackCache;

        [ThreadStatic]
        private static Dictionary<object, object> perRequestLifetimeManagerFallBackLifetime;

        public static Dictionary<string, object> PerRequestCacheManagerFallBackCache
        {
            get { return perRequestCacheManagerFallBackCache ?? (perRequestCacheManagerFallBackCache = new Dictionary<string, object>()); }
        }

        public static Dictionary<object, object> PerRequestLifetimeManagerFallBackLifetime
        {
            get { return perRequestLifetimeManagerFallBackLifetime ?? (perRequestLifetimeManagerFallBackLifetime = new Dictionary<object, object>()); }
        }

        public static void Clear()
        {
            // Values are copied to an array first, so a Close call that alters the dictionary
            // cannot break the enumeration.
            var caches = PerRequestCacheManagerFallBackCache.Values.OfType<IUnitOfWork>().ToArray();
            for (var i = caches.Length - 1; i >= 0; i--)
            {
                caches[i].Close();
            }

            caches = PerRequestLifetimeManagerFallBackLifetime.Values.OfType<IUnitOfWork>().ToArray();
            for (var i = caches.Length - 1; i >= 0; i--)
            {
                caches[i].Close();
            }

            // Values that are not IUnitOfWork are dropped here without being closed.
            PerRequestCacheManagerFallBackCache.Clear();
            PerRequestLifetimeManagerFallBackLifetime.Clear();
        }
    }
}
