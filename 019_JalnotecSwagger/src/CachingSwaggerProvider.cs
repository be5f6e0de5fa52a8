/*
 * Wraps another Swagger provider and memoizes each document it builds in an in-memory cache keyed
 * by root URL and API version. The wrapped provider is called only when that key is not already
 * cached.
 */
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Plugins.Caching;
using Swashbuckle.Swagger;

namespace Jalnotec.Swagger
{
    public class CachingSwaggerProvider : ISwaggerProvider
    {
        /// <summary>
        /// Because this field is static, every instance of the class shares the same cache.
        /// </summary>
        private static readonly ICacheManager CacheManager = new MemoryCacheManager();
        private readonly ISwaggerProvider _defaultProvider;

        public CachingSwaggerProvider(ISwaggerProvider defaultProvider)
        {
            _defaultProvider = defaultProvider;
        }

        public SwaggerDocument GetSwagger(string rootUrl, string apiVersion)
        {
            var cacheKey = $"swagger-{rootUrl}-{apiVersion}";
            return CacheManager.Get(cacheKey, () => _defaultProvider.GetSwagger(rootUrl, apiVersion));
        }
    }
}
