namespace Jalnotec.Core.Interfaces.Plugins.Caching.SharedCacheManager
{
    public class SharedCacheResult<T>
    {
        public SharedCacheRegion SharedCacheRegion { get; set; }

        /// <summary>
        /// The key is named SharedCacheKeyValue here, unlike SharedCacheKey on the parameter types.
        /// </summary>
        public string SharedCacheKeyValue { get; set; }

        public bool NotModified { get; set; }

        public T CachedValue { get; set; }
    }
}
