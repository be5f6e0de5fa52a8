/*
 * Key-value cache with get, add, contains and remove; unlike ICacheManager, Add takes no expiry.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Caching
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IPerRequestCacheManager : ISingletonLifetime
    {
        T Get<T>(string key);

        void Add(string key, object value);

        bool Contains(string key);

        void Remove(string key);
    }
}
