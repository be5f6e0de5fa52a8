/*
 * Builds category-menu cache keys from a string and exposes Reset.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.Providers
{
    public interface ICategoryMenuCacheKeyProvider : IDependency
    {
        string BuildKey(string key);

        void Reset();
    }
}
