/*
 * Complements ProcessSearchResponse: it runs only when the content aggregation key is missing, and
 * it then gathers items from every aggregation in the response. Each item's top hit is mapped the
 * same way. Items from all aggregations are concatenated in dictionary order, so two aggregations
 * that return the same page produce two results.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    public sealed class ProcessSearchResponseForAllAggregations : IPipe<RunContentSearchParameter, RunContentSearchResult>
    {
        public int Order => 700;

        public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
        {
            // If the key is present, ProcessSearchResponse at Order 600 has already assigned
            // ContentSearchResults.
            if (result.SearchResponse.Aggregations.ContainsKey(PerformSearch.ContentAggregationKey))
            {
                return result;
            }

            // SelectMany flattens all aggregations into one stream. For example, two aggregations
            // with 3 and 2 items give at most 5 results, fewer when an item lacks a top hit.
            result.ContentSearchResults = result.SearchResponse.Aggregations
                          .SelectMany(a => a.Value.Items)
                          .Select(o => o != null && o.TopHitAggregations.TryGetValue(PerformSearch.TopHitsAggregationKey, out var topHits) ? topHits : null)
                          .Select(o => o?.Hits().FirstOrDefault())
                          .Where(o => o != null)
                          .Select(o => parameter.SearchContentMapper.ToContentSearchResultDto(o.Source, SiteContext.Current, o.Score))
                  ?? new List<Core.Plugins.Search.Dtos.ContentSearchResultDto>();

            return result;
        }
    }
}
