/*
 * Turns a string into a catalog cache key, with a Reset operation.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.Plugins.Catalog
{
    public interface ICatalogCacheKeyProvider : IDependency
    {
        string BuildKey(string s);

        void Reset();
    }
}
