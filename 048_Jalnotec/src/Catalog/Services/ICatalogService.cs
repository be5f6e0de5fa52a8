/*
 * Declares catalog page and category lookups, one parameter object in and one result object out
 * per call, with the shared interceptable marking.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Catalog.Services
{
    [DependencyInterceptable]
    public interface ICatalogService : IDependency
    {
        GetCatalogPageResult GetCatalogPage(GetCatalogPageParameter parameter);

        GetCategoryCollectionResult GetCategoryCollection(GetCategoryCollectionParameter parameter);

        GetCategoryResult GetCategory(GetCategoryParameter parameter);
    }
}
