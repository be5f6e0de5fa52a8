/*
 * Builds the facet list for a "BrandFirstCharacter" facet search by passing the aggregation hits
 * already on the result through the facet processor's string-facet handling. Any other search type
 * leaves the result untouched.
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
    [Dependency(typeof(IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>), Key = "ProcessBrandFirstCharacterHits", Priority = 1)]
    public sealed class ProcessBrandFirstCharacterHits: IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        /// <summary>
        /// Order 1100 places it after ProcessCategoryHits (1000) and before ProcessGenericHits
        /// (1200). Each of the three checks different SearchType values, so at most one of them
        /// sets ProductFacetSearchResult.
        /// </summary>
        public int Order { get { return 1100; } }

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            // Exact, case-sensitive comparison, so "brandFirstCharacter" would not match and the
            // result passes through unchanged.
            if (parameter.ProductFacetSearchParameter.SearchType != "BrandFirstCharacter")
            {
                return result;
            }

            // ProductSearchFacetProcessor was placed on the result by InitializeSearchProperties.
            // The facets it returns are used as they are, with no filtering or sorting here.
            var facets = result.ProductSearchFacetProcessor.ProcessStringFacets(result.AggregationHits);
            result.ProductFacetSearchResult = new ProductFacetSearchResult
                                                            {
                                                                Facets = facets
                                                            };
            return result;
        }
    }
}
