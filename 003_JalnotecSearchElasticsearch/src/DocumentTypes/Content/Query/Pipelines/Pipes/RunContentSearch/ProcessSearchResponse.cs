/*
 * Turns the url aggregation into the result list. For each bucket it takes the single top hit,
 * maps its Title, PageType and Url into a ContentSearchResultDto, and prefixes the url with the
 * current microsite. Results keep the bucket order PerformSearch requested. If the aggregate is of
 * another type, the list is empty.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    public sealed class ProcessSearchResponse : IPipe<RunContentSearchParameter, RunContentSearchResult>
    {
        public int Order { get; } = 500;

        public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
        {
            // With microsite parts, a stored url /pumps becomes /parts/pumps; with no microsite,
            // urls are unchanged.
            var micrositePrefix = SiteContext.Current.Microsite.IsNotBlank()
                ? $"/{SiteContext.Current.Microsite}"
                : string.Empty;

            // The query is deferred, so the DTOs are built only when the caller enumerates the
            // results. Buckets that lack a top-hits aggregate or a hit are skipped.
            result.ContentSearchResults =
                (result.SearchResponse.Aggs.Aggregations["contentAggregation"] as Nest.BucketAggregate)?
                .Items
                .Select(o => o as Nest.KeyedBucket<object>)
                .Select(o => (o as Nest.AggregationsHelper)?.Aggregations["contentAggregation_top_hits"] as Nest.TopHitsAggregate)
                .Select(o => o == null 
                    ? null 
                    : o.Hits<ElasticsearchContent>(null)
                        .FirstOrDefault())
                .Where(o => o != null)
                .Select(o => new ContentSearchResultDto
                {
                    Title = o.Source.Title,
                    PageType = o.Source.PageType,
                    Url = micrositePrefix + o.Source.Url
                });

            // The ?. after the cast gives null when the aggregate is not a BucketAggregate, and
            // this replaces that null with an empty list.
            if (result.ContentSearchResults == null)
            {
                result.ContentSearchResults = new System.Collections.Generic.List<ContentSearchResultDto>();
            }

            return result;
        }
    }
}
