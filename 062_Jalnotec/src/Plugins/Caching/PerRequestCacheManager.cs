/*
 * Caches values for the length of one web request in HttpContext.Items. When no request context
 * exists, such as on background threads, it uses a separate fallback dictionary instead. Each
 * method checks for the context again on every call, so one instance serves both cases. Values in
 * Items disappear when the request ends, and values in the fallback store stay until they are
 * removed.
 */
using System.Web;
using Jalnotec.Core.Caching;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;

namespace Jalnotec.Plugins.Caching
{
    public class PerRequestCacheManager : IPerRequestCacheManager, ISingletonLifetime
    {
        public T Get<T>(string key)
        {
            var httpContext = this.GetHttpContext();

            if (httpContext != null)
            {
                // A missing key yields default(T), as the fallback path does (a value type's null
                // failed the cast).
                return httpContext.Items.Contains(key) ? (T)httpContext.Items[key] : default(T);
            }
            
            if (!FallBackCache.PerRequestCacheManagerFallBackCache.TryGetValue(key, out object value))
            {
                // A missing key yields default(T) here rather than throwing.
                return default(T);
            }

            return (T)value;
        }

        public void Add(string key, object value)
        {
            var httpContext = this.GetHttpContext();

            if (httpContext != null)
            {
                // The indexer overwrites any earlier value stored under the same key in this
                // request.
                httpContext.Items[key] = value;
                return;
            }

            // This store is shared by every caller that runs without a request context.
            FallBackCache.PerRequestCacheManagerFallBackCache[key] = value;
        }

        public void Remove(string key)
        {
            var httpContext = this.GetHttpContext();

            if (httpContext != null)
            {
                httpContext.Items.Remove(key);
                return;
            }

            FallBackCache.PerRequestCacheManagerFallBackCache.Remove(key);
        }

        public bool Contains(string key)
        {
            var httpContext = this.GetHttpContext();

            if (httpContext != null)
            {
                return httpContext.Items.Contains(key);
            }

            return FallBackCache.PerRequestCacheManagerFallBackCache.ContainsKey(key);
        }
        
        private HttpContext GetHttpContext()
        {
            return HttpContext.Current;
        }
    }
}
