/*
 * Identifies a shared-cache entry by region and key, with an optional IfModifiedSince offset.
 */
using System;

namespace Jalnotec.Core.Interfaces.Plugins.Caching.SharedCacheManager
{
    public class SharedCacheParameter
    {
        public SharedCacheParameter(SharedCacheRegion sharedCacheRegion, string sharedCacheKey)
        {
            SharedCacheRegion = sharedCacheRegion;
            SharedCacheKey = sharedCacheKey;
        }

        public SharedCacheRegion SharedCacheRegion { get; set; }

        public string SharedCacheKey { get; set; }

        /// <summary>
        /// The constructor leaves this null, so callers set it separately.
        /// </summary>
        public DateTimeOffset? IfModifiedSince { get; set; }
    }
}
