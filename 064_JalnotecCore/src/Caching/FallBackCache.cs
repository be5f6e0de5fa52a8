/*
 * Per-thread fallback stores for a per-request cache and a per-request lifetime map, each created
 * lazily on first access on each thread. Clear closes any unit-of-work objects held in either
 * store, then empties both.
 */
namespace Jalnotec.Core.Caching
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;

    public static class FallBackCache
    {
        /// <summary>
        /// [ThreadStatic] gives each thread its own field, and a field initializer would run for
        /// only one thread, hence the lazy creation in the accessors below.
        /// </summary>
        [ThreadStatic]
        private static Dictionary<string, object> perRequestCacheManagerFallBackCache;

        [ThreadStatic]
        private static Dictionary<object, object> perRequestLifetimeManagerFallBackLifetime;

        public static Dictionary<string, object> PerRequestCacheManagerFallBackCache =>
            perRequestCacheManagerFallBackCache ?? (perRequestCacheManagerFallBackCache = new Dictionary<string, object>());

        public static Dictionary<object, object> PerRequestLifetimeManagerFallBackLifetime =>
            perRequestLifetimeManagerFallBackLifetime ?? (perRequestLifetimeManagerFallBackLifetime = new Dictionary<object, object>());

        public static void Clear()
        {
            var items = PerRequestCacheManagerFallBackCache.Values.OfType<IUnitOfWork>().ToArray();
            // ToArray snapshots the values first, so Close cannot disturb the enumeration; the
            // units of work are then closed in reverse order of that snapshot.
            for (var index = items.Length - 1; index >= 0; --index)
            {
                items[index].Close();
            }

            items = PerRequestLifetimeManagerFallBackLifetime.Values.OfType<IUnitOfWork>().ToArray();
            for (var index = items.Length - 1; index >= 0; --index)
            {
                items[index].Close();
            }

            PerRequestCacheManagerFallBackCache.Clear();
            PerRequestLifetimeManagerFallBackLifetime.Clear();
        }
    }
}
