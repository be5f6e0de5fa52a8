/*
 * Executes the prepared facet aggregation search synchronously and stores the response for
 * ProcessAggregation. Any exception becomes an error result, and when LogQueries is on the raw
 * request is logged.
 */
using System;

using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    using DocumentTypes.Product.Query.Pipelines.Parameters;
    using DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class PerformSearch : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        public int Order => 800;

        public RunProductFacetSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductFacetSearchParameter parameter,
            RunProductFacetSearchResult result)
        {
            try
            {
                // Blocks on the async call; GetResult rethrows the original exception, which the
                // catch logs together with the search type.
                result.SearchResponse = result.SearchClient.SearchAsync<ISearchProductObject>(result.IndexType, result.AggregationSearchDescriptor).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                // The null-conditional keeps the log message itself from throwing when
                // ProductFacetSearchParameter is null.
                LogHelper.For(this).Error($"Shared Product Facet Search failed on: '{parameter.ProductFacetSearchParameter?.SearchType}'\r\n", e);
                return result.CreateErrorPipelineResult(SubCode.Exception, e.Message);
            }

            if (result.SearchGeneralSettings.LogQueries)
            {
                var indexName = result.SearchClient.GetCurrentIndexNameAsync().GetAwaiter().GetResult();
                // Spaces and line breaks are all removed to compact the request onto one log line,
                // which also strips spaces inside quoted values.
                var queryString = result.SearchClient.ToRawRequestAsync<ISearchProductObject>(result.AggregationSearchDescriptor).GetAwaiter().GetResult().Replace(" ", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty);
                LogHelper.For(this).Info($"Product Facet Search ({indexName}) {queryString}");
            }

            return result;
        }
    }
}
