/*
 * Converts the product-line aggregation of the facet search response into product-line entries on
 * the product search result, and marks those the caller filtered by. It follows the same steps as
 * the brand pipe but looks under a single aggregation name.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ProcessProductLineAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order
        {
            get { return 3000; }
        }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // When there is no response, the lookup yields null and the pipe returns the result
            // unchanged.
            var aggregateToHitsTuples = result.AggregationSearchResponse?.Aggregations.AggregateToHitsTuples("productlines");
            if (aggregateToHitsTuples == null)
            {
                return result;
            }

            result.ProductSearchResult.ProductLineDtos = result.ProductSearchFacetProcessor.ProcessGenericFacets(aggregateToHitsTuples);

            // Selected is true only for entries whose Id appears in a non-null ProductLineIds; a
            // null list leaves all entries unselected.
            result.ProductSearchResult.ProductLineDtos.ForEach(o => o.Selected = parameter.ProductSearchParameter.ProductLineIds != null && parameter.ProductSearchParameter.ProductLineIds.Contains(o.Id));

            return result;
        }
    }
}
