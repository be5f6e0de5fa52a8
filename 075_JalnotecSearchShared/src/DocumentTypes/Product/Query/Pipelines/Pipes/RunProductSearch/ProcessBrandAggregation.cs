/*
 * Turns the brand aggregation from the facet search response into brand entries on the product
 * search result, and marks the ones the caller filtered by. It does nothing when there is no
 * response, no aggregations, or no aggregation under either of the names it tries.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using System;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ProcessBrandAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order
        {
            get { return 2900; }
        }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // The lowercase name "brands" is tried first, then the camel-cased form of
            // "BrandFacet".
            var aggregateToHitsTuples = result.AggregationSearchResponse?.Aggregations?.AggregateToHitsTuples("brands")
             ?? result.AggregationSearchResponse?.Aggregations?.AggregateToHitsTuples("BrandFacet".ToCamelCase());
            if (aggregateToHitsTuples == null)
            {
                return result;
            }

            result.ProductSearchResult.BrandDtos = result.ProductSearchFacetProcessor.ProcessGenericFacets(aggregateToHitsTuples);

            // An entry is selected only when BrandIds is non-null and contains its Id; a null list
            // leaves every entry unselected.
            result.ProductSearchResult.BrandDtos.ForEach(o => o.Selected = parameter.ProductSearchParameter.BrandIds != null && parameter.ProductSearchParameter.BrandIds.Contains(o.Id));

            return result;
        }
    }
}
