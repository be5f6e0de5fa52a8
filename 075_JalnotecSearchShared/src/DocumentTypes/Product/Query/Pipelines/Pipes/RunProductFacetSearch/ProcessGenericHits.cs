/*
 * Fills the facet list for "Brand" and "ProductLine" facet searches from the aggregation hits,
 * using the facet processor's generic handling. Other search types pass through unchanged.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.BootStrapper;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    [Dependency(typeof(IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>), Key = "ProcessGenericHits", Priority = 1)]
    public sealed class ProcessGenericHits : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        /// <summary>
        /// Order 1200 makes this the last of the hit-processing pipes shown (1000, 1100, 1200).
        /// </summary>
        public int Order { get { return 1200; } }

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            // Both names are compared exactly and case-sensitively. Types such as "Category" or
            // "BrandFirstCharacter" are handled by their own pipes and skipped here.
            if (parameter.ProductFacetSearchParameter.SearchType == "Brand" || parameter.ProductFacetSearchParameter.SearchType == "ProductLine")
            {
                // The processor's list is used unchanged as the facets, with no sorting or
                // filtering.
                var facets = result.ProductSearchFacetProcessor.ProcessGenericFacets(result.AggregationHits);
                result.ProductFacetSearchResult = new ProductFacetSearchResult
                                                      {
                                                          Facets = facets
                                                      };
            }

            return result;
        }
    }
}
