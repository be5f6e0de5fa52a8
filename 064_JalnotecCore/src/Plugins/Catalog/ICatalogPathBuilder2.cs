/*
 * Tests whether a URL path is a catalog path or a product path, optionally for a given language.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Catalog
{
    public interface ICatalogPathBuilder2 : IDependency
    {
        bool IsCatalogPath(string path, Language language = null);

        bool IsProductPath(string path, Language language = null);
    }
}
