/*
 * Sends the content search to Elasticsearch and stores the response on the result. The request
 * scores with result.Query and applies result.Filter in filter context. It returns no top-level
 * hits; instead it groups matches by url in a terms aggregation whose buckets each keep their
 * single best document. ProcessSearchResponse later reads those buckets by the same key strings.
 * When the per-request score flag is set, buckets are ranked by their highest score. A failed
 * search becomes an error result, and queries can be logged.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Results;
using Jalnotec.Common.Logging;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    public sealed class PerformSearch : IPipe<RunContentSearchParameter, RunContentSearchResult>
    {
        private readonly IElasticsearchIndex elasticsearchIndex;
        private readonly IPerRequestCacheManager perRequestCacheManager;
        private readonly SearchGeneralSettings searchGeneralSettings;

        /// <summary>
        /// ProcessSearchResponse looks these keys up by string literals, so renaming a key here
        /// means changing it there as well.
        /// </summary>
        public const string ContentAggregationKey = "contentAggregation";
        public const string TopHitsAggregationKey = "contentAggregation_top_hits";
        public const string MaxAggregationKey = "contentAggregation_max";

        public PerformSearch(IElasticsearchIndex elasticsearchIndex, IPerRequestCacheManager perRequestCacheManager, SearchGeneralSettings searchGeneralSettings)
        { 
            this.elasticsearchIndex = elasticsearchIndex;
            this.perRequestCacheManager = perRequestCacheManager;
            this.searchGeneralSettings = searchGeneralSettings;
        }

        /// <summary>
        /// Order 400 runs this after the page size, query and filter are on the result, and before
        /// ProcessSearchResponse reads SearchResponse.
        /// </summary>
        public int Order { get; } = 400;

        public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
        {
            var returnXaPagesBasedOnSearchScore = this.perRequestCacheManager.Get<bool>("ReturnWebsitePagesBasedOnSearchScore");

            var searchDescriptor = 
                new SearchDescriptor<ElasticsearchContent>()
                    .Query(q => result.Query && +result.Filter);

            var aggregations = new Dictionary<string, IAggregationContainer>()
            {
                {
                    ContentAggregationKey,
                    (IAggregationContainer) new AggregationContainer()
                    {
                        // Makes one bucket per distinct url, up to result.PageSize buckets. With
                        // page size 10 and 40 matching documents spread over 12 urls, 10 urls come
                        // back.
                        Terms = (ITermsAggregation) new TermsAggregation(nameof(ElasticsearchContent.Url).ToCamelCase())
                        {
                            Field = (Field) nameof(ElasticsearchContent.Url).ToCamelCase(),
                            Size = new int?(result.PageSize)
                        },
                        Aggregations = (AggregationDictionary) new Dictionary<string, IAggregationContainer>()
                        {
                            {
                                TopHitsAggregationKey,
                                (IAggregationContainer) new AggregationContainer()
                                {
                                    TopHits = (ITopHitsAggregation) new TopHitsAggregation(TopHitsAggregationKey)
                                    {
                                        // Size 1 keeps only the top document of each url, which is
                                        // the one ProcessSearchResponse turns into a result.
                                        Size = new int?(1)
                                    }
                                }
                            }
                        }
                    }
                }
            };

            // Size(0) drops the top-level hits, so results come only from the aggregation, while
            // the response total still counts every matching document.
            searchDescriptor.Aggregations((AggregationDictionary)aggregations).Size(0);

            // Without this flag, buckets keep the default Elasticsearch terms order: document
            // count, descending.
            if (returnXaPagesBasedOnSearchScore)
            {
                // Orders buckets by the max sub-aggregation added below. A url whose best document
                // scored 4.2 comes before one whose best scored 3.1, however many documents each
                // holds.
                aggregations[ContentAggregationKey].Terms.Order = (IList<TermsOrder>)new List<TermsOrder>()
                {
                    new TermsOrder()
                    {
                        Key = MaxAggregationKey,
                        Order = SortOrder.Descending
                    }
                };

                aggregations[ContentAggregationKey].Aggregations.Add(MaxAggregationKey, new AggregationContainer()
                {
                    Max = (IMaxAggregation)new MaxAggregation(MaxAggregationKey, (Field)null)
                    {
                        // The script reads each document's _score, so the max is the best
                        // relevance within the bucket.
                        Script = (IScript) new InlineScript("_score")
                    }
                });
            }

            var response = this.elasticsearchIndex.Client.Search<ElasticsearchContent>(searchDescriptor);

            // On failure, the response's debug text goes into the error result and SearchResponse
            // stays unset.
            if (!response.IsValid)
            {
                return Core.Plugins.Pipelines.PipelineHelper.CreateErrorPipelineResult(result, SubCode.SearchFailed, response.DebugInformation);
            }

            result.SearchResponse = response;

            //Search Term Logging
            if (this.searchGeneralSettings.LogQueries)
            {
                var indexName = this.elasticsearchIndex.Client.ConnectionSettings.DefaultIndex;
                var format = this.elasticsearchIndex.Client.ToRawRequest<ElasticsearchContent>(searchDescriptor);
                // Removing spaces and line breaks flattens the JSON onto one line, but it also
                // joins the words of the query text, so pump housing is logged as pumphousing.
                var value = format.Replace(" ", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty);
                LogHelper.For(this).Info($"Elasticsearch content search ({indexName}) ({result.SearchResponse.Total} hits): {value}");
            }

            return result;
        }
    }
}
