/*
 * Extracts the (string, long) tuples of the facet terms aggregation from the search response into
 * AggregationHits.
 */
using System.Collections.Generic;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    using DocumentTypes.Product.Query.Pipelines.Parameters;
    using DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class ProcessAggregation : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        public int Order => 900;

        public RunProductFacetSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductFacetSearchParameter parameter,
            RunProductFacetSearchResult result)
        {
            // Reads under the AggregationKey set by FormAggregation; when no tuples come back an
            // empty list is stored, so AggregationHits is not null after this step.
            result.AggregationHits = result.SearchResponse.Aggregations.AggregateToHitsTuples(result.AggregationKey) ?? new List<System.Tuple<string, long>>();

            return result;
        }
    }
}
