/*
 * Turns the grouped search response into result DTOs, one per Url bucket. It runs only when the
 * response has the content aggregation key, and it takes the single top hit of each bucket,
 * skipping buckets with no top hits or no hit. Each hit's source and score are mapped with the
 * current site context. The assigned sequence is lazy, so mapping happens each time it is
 * enumerated, starting with the Any() check at Order 800.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model.Aggregation;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    public sealed class ProcessSearchResponse : IPipe<RunContentSearchParameter, RunContentSearchResult>
    {
        public int Order => 600;

        public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
        {
            // Without this key the result is left as it is, and the pipe at Order 700 handles the
            // response instead.
            if (result.SearchResponse.Aggregations.TryGetValue(PerformSearch.ContentAggregationKey, out var contentAgg) == false)
            {
                return result;
            }

            result.ContentSearchResults = contentAgg.Items
                          .Select(o => o != null && o.TopHitAggregations.TryGetValue(PerformSearch.TopHitsAggregationKey, out var topHits) ? topHits : null)
                          .Select(o => o?.Hits().FirstOrDefault())
                          .Where(o => o != null)
                          .Select(o => parameter.SearchContentMapper.ToContentSearchResultDto(o.Source, SiteContext.Current, o.Score))
                  ?? new List<Core.Plugins.Search.Dtos.ContentSearchResultDto>();

            return result;
        }
    }
}
