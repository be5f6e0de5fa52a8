/*
 * Converts the category aggregation of the facet search response into category entries on the
 * product search result. The requested CategoryId is passed along to the facet processor. With no
 * response, no aggregations, or no aggregation under either name tried, the result returns
 * unchanged.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ProcessCategoryAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order
        {
            get { return 2800; }
        }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // The name "categories" is tried first, then the camel-cased form of "Categories".
            var aggregateToHitsTuples = result.AggregationSearchResponse?.Aggregations?.AggregateToHitsTuples("categories")
                ?? result.AggregationSearchResponse?.Aggregations?.AggregateToHitsTuples("Categories".ToCamelCase());
            if (aggregateToHitsTuples == null)
            {
                return result;
            }

            result.ProductSearchResult.CategoryDtos = result.ProductSearchFacetProcessor.ProcessCategoryFacets(aggregateToHitsTuples, parameter.ProductSearchParameter.CategoryId);
            return result;
        }
    }
}
