/*
 * Result wrapper for a shared-cache read: region, key, a NotModified flag and the cached value.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Caching.SharedCacheManager
{
    public class SharedCacheResult<T>
    {
        /// <summary>
        /// Leaves NotModified false, the key null and CachedValue at default(T).
        /// </summary>
        public SharedCacheResult()
        {
        }

        /// <summary>
        /// Sets all four properties in one step.
        /// </summary>
        public SharedCacheResult(SharedCacheRegion sharedCacheRegion, string sharedCacheKeyValue, bool notModified, T cachedValue)
        {
            this.SharedCacheRegion = sharedCacheRegion;
            this.SharedCacheKeyValue = sharedCacheKeyValue;
            this.NotModified = notModified;
            this.CachedValue = cachedValue;
        }

        public SharedCacheRegion SharedCacheRegion { get; set; }

        /// <summary>
        /// Holds the key's value, which the parameter classes name SharedCacheKey.
        /// </summary>
        public string SharedCacheKeyValue { get; set; }

        public bool NotModified { get; set; }

        public T CachedValue { get; set; }
    }
}
