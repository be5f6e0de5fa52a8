/*
 * Synchronous product query contract. Each operation takes a dedicated parameter object and
 * returns a matching result object, covering filter building, facet search, product search and
 * brand search. Beyond IDependency it also inherits ISingletonLifetime.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines
{
    public interface IProductSearchPipeline : ISingletonLifetime, IDependency
    {
        /// <summary>
        /// Returns a filter result object rather than running a search.
        /// </summary>
        FormGoogleCloudRetailSearchProductFilterResult FormProductFilter(FormGoogleCloudRetailSearchProductFilterParameter parameter);
        RunGoogleCloudRetailSearchProductFacetSearchResult RunProductFacetSearch(RunGoogleCloudRetailSearchProductFacetSearchParameter parameter);
        RunGoogleCloudRetailProductSearchResult RunProductSearch(RunGoogleCloudRetailProductSearchParameter parameter);
        RunGoogleCloudRetailProductBrandSearchResult RunBrandSearch(RunGoogleCloudRetailProductBrandSearchParameter parameter);
    }
}
