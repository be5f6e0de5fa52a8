/*
 * Reads the "priceFacet" aggregation from the aggregation search response and has
 * ProductSearchFacetProcessor turn it into the price range on the product search result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ProcessPriceRangeAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 3200;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var hits = result.AggregationSearchResponse?.Aggregations?.AggregateToHitsTuples("priceFacet");
            // When the response, its aggregations or the price facet is missing, PriceRangeDto is
            // left as it was.
            if (hits is null)
            {
                return result;
            }

            result.ProductSearchResult.PriceRangeDto = result.ProductSearchFacetProcessor.ProcessPriceRangeFacets(
                hits,
                int.MaxValue);

            return result;
        }
    }
}
