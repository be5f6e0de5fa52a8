/*
 * Runs the brand aggregation query against the search index and stores the response on the result,
 * optionally logging the request. It combines the result's CombinedQuery with its form filter and
 * attaches the prepared BrandAggregationContainer. It then calls the client synchronously and
 * turns any exception into an error pipeline result. It relies on SearchQueryBuilder, SearchClient
 * and SearchGeneralSettings already being on the result, as InitializeSearchProperties sets them.
 */
using System;
using System.Linq;

using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.Services;
using Jalnotec.Search.Shared.Model;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    using DocumentTypes.Product.Query.Pipelines.Parameters;
    using DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class PerformSearch : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order => 1000;

        public RunBrandSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunBrandSearchParameter parameter,
            RunBrandSearchResult result)
        {
            // The form filter is wrapped by MakeBooleanQueryFilter and ANDed with CombinedQuery,
            // so a document must satisfy both the query and the filter.
            var combinedQueryAndFilter =
                result.SearchQueryBuilder.MakeBooleanQuery(
                    new[]
                        {
                            result.CombinedQuery,
                            result.SearchQueryBuilder.MakeBooleanQueryFilter(
                                result.FormProductFilterResult.CombinedFilter),
                        }
                        .ToList(),
                    Operation.And);

            var brandAggregationSearchDescriptor =
                new SearchDescriptor<ISearchProductObject>().WithQuery(q => combinedQueryAndFilter);

            // The aggregation container comes ready-made from the result; this step only attaches
            // it and sets the size to 0.
            brandAggregationSearchDescriptor.WithAggregations(o => result.BrandAggregationContainer).WithSize(0);

            try
            {
                // GetAwaiter().GetResult() blocks this thread until the search finishes and
                // rethrows the task's own exception rather than an AggregateException, so the
                // catch receives the real failure.
                result.AggregationSearchResponse = result.SearchClient.SearchAsync<ISearchProductObject>(result.IndexType, brandAggregationSearchDescriptor).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                LogHelper.For(this).Error($"Shared Product Brand Search failed on: '{parameter.Criteria}'\r\n", e);
                return result.CreateErrorPipelineResult(SubCode.Exception, e.Message);
            }

            // Only reached when the search succeeded, because the catch returns early; logging
            // costs two further blocking calls, one for the index name and one for the raw
            // request.
            if (result.SearchGeneralSettings.LogQueries)
            {
                var indexName = result.SearchClient.GetCurrentIndexNameAsync().GetAwaiter().GetResult();
                // Line breaks are stripped so the whole raw request lands on a single log line.
                var queryString = result.SearchClient.ToRawRequestAsync<ISearchProductObject>(brandAggregationSearchDescriptor).GetAwaiter().GetResult().Replace("\n", string.Empty).Replace("\r", string.Empty);

                LogHelper.For(this).Info($"Product Brand Search ({indexName}) ({result.AggregationSearchResponse.Total} hits): {queryString}");
            }

            return result;
        }
    }
}
