/*
 * Path-building helpers: the microsite, the catalog and product root paths for a language, and
 * every valid product URL root.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Plugins.Catalog
{
    public interface IPathBuilderUtilities : IDependency
    {
        string GetMicrosite();

        string GetCatalogRootPath(Language language = null);

        string GetProductRootPath(ILanguage language = null);

        IEnumerable<string> GetValidProductUrlRoots();
    }
}
