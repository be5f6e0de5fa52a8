/*
 * Builds and runs the content search request and stores the raw response on the result for the
 * response pipes that follow. The query ANDs result.Query with a filter built from result.Filter.
 * The request also asks for one filter aggregation that groups hits by Url, so each page
 * contributes at most one top hit. A per-request flag decides whether those Url buckets are ranked
 * by their best score. A failed response ends the pipe with an error result, and when query
 * logging is on the raw request is written to the log.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model;
using Jalnotec.Search.Shared.Model.Aggregation;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    public sealed class PerformSearch : IPipe<RunContentSearchParameter, RunContentSearchResult>
    {
        private readonly IPerRequestCacheManager _perRequestCacheManager;
        /// <summary>
        /// The response pipes look these keys up in SearchResponse.Aggregations, so renaming one
        /// here changes what they find.
        /// </summary>
        public const string ContentAggregationKey = "contentAggregation";
        public const string TopHitsAggregationKey = "contentAggregation_top_hits";
        public const string MaxAggregationKey = "contentAggregation_max";
        

        public PerformSearch(IPerRequestCacheManager perRequestCacheManager)
        {
            _perRequestCacheManager = perRequestCacheManager;
        }

        /// <summary>
        /// The pipes at 600, 700 and 800 read the SearchResponse set here, so this one has to run
        /// before them.
        /// </summary>
        public int Order => 500;

        public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
        {
            // Read from the per-request cache, so any code earlier in the same request can switch
            // on score-ranked page buckets.
            var returnWebsitePagesBasedOnSearchScore
                = _perRequestCacheManager.Get<bool>("ReturnWebsitePagesBasedOnSearchScore");
          
            var searchRequest = new SearchDescriptor<ISearchContentObject>();
            // Both parts go into one boolean query built by the parameter's query builder, so hits
            // must match the query and the filter together.
            searchRequest.WithQuery(_ => parameter.SearchQueryBuilder.MakeBooleanQuery(
                    new List<SearchQuery>
                    {
                        result.Query,
                       parameter.SearchQueryBuilder.MakeBooleanQueryFilter(result.Filter)
                    }));
            searchRequest.WithSize(result.PageSize);
            // This is a filter aggregation holding a terms aggregation on the camel-cased "Url"
            // field, and both use ContentAggregationKey. With a page size of 10 the response has
            // up to 10 Url buckets, each holding one top hit, so at most 10 distinct pages come
            // back even if many documents share a Url.
            searchRequest.WithAggregations(o => o
                    .WithFilter(
                       ContentAggregationKey,
                        ag => ag.WithAggregations(aggregation => aggregation
                            .WithTerm(
                               ContentAggregationKey,
                                termAgg =>
                                {
                                    termAgg
                                        .WithField("Url".ToCamelCase())
                                        .WithSize(result.PageSize);

                                    // With the flag off the terms aggregation keeps its default
                                    // bucket order. With it on, buckets are sorted by the max of
                                    // "_score" computed below, so pages whose best document scores
                                    // highest come first.
                                    if (returnWebsitePagesBasedOnSearchScore)
                                    {
                                        termAgg.WithOrder(
                                            new SearchTermsOrder
                                            {
                                                Key = MaxAggregationKey,
                                                Order = SortOrder.Descending
                                            });
                                    }

                                    termAgg.WithAggregations(contentAggAgreggations =>
                                    {
                                        if (returnWebsitePagesBasedOnSearchScore)
                                        {
                                            // The max aggregation has to exist inside each bucket
                                            // for the bucket order above to refer to it, so both
                                            // are added only under the same flag.
                                            contentAggAgreggations.WithMax(MaxAggregationKey,
                                                m => m.WithScript("_score"));
                                        }

                                        // One top hit per bucket is the document that
                                        // ProcessSearchResponse maps into a result for that Url.
                                        contentAggAgreggations.WithTopHits(
                                            TopHitsAggregationKey,
                                            topHit => topHit
                                                .WithSize(1)
                                        );

                                        return contentAggAgreggations;
                                    });

                                    return termAgg;
                                }
                            )
                        )
                    )
                );

            // Blocks on the async call because the pipe's Execute is synchronous.
            var response = parameter.SearchClient
                .SearchAsync(parameter.IndexType, searchRequest)
                .GetAwaiter()
                .GetResult();

            if (!response.IsValid)
            {
                // The response is not stored on this path, and its debug information goes into the
                // error result.
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.FailedOperation, response.DebugInformation);
            }

            result.SearchResponse = response;

            // GetCurrentIndexNameAsync and ToRawRequestAsync are called only when logging is on.
            // Every space, newline and carriage return is stripped from the raw request, which
            // puts it on one log line.
            if (result.SearchGeneralSettings.LogQueries)
            {
                var indexName = parameter.SearchClient.GetCurrentIndexNameAsync().GetAwaiter().GetResult();
                var debugInformation = parameter.SearchClient.ToRawRequestAsync(searchRequest).GetAwaiter().GetResult()
                    .Replace(" ", string.Empty)
                    .Replace("\n", string.Empty)
                    .Replace("\r", string.Empty);

                Common.Logging.LogHelper.For(this)
                    .Info($"Content Search ({indexName}) ({result.SearchResponse.Total} hits): {debugInformation}");
            }

            return result;
        }
    }
}
