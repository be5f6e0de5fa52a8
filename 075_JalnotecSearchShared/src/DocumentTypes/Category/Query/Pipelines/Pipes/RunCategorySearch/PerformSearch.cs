/*
 * Runs the built descriptor against the index type given in the parameter and stores the response
 * on the result; any exception becomes an error result. When query logging is on, it also logs the
 * index name, the hit count and the request text with whitespace removed.
 */
using System;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Perform the category search.
    /// </summary>
    public sealed class PerformSearch : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1700;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            try
            {
                // The client and descriptor come from the result. GetAwaiter().GetResult() blocks
                // and rethrows the task's own exception rather than an AggregateException, so the
                // catch below sees the real error.
                result.SearchResponse = result.SearchClient.SearchAsync<ISearchCategoryObject>(parameter.IndexType, result.SearchDescriptor).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                // Logs the criteria and the exception, then returns an error result with sub code
                // 18000 and the exception message, skipping the query log.
                LogHelper.For(this).Error($"Shared Category Search failed on: '{parameter.Criteria}'\r\n", ex);
                return result.CreateErrorPipelineResult<RunCategorySearchResult>((SubCode)18000, ex.Message);
            }

            if (result.SearchGeneralSettings.LogQueries)
            {
                var currentIndexName = result.SearchClient.GetCurrentIndexNameAsync().GetAwaiter().GetResult();
                // Every space and line break is removed, including those inside string values, so
                // criteria "power drill" appears in the log as "powerdrill".
                var rawRequest = result.SearchClient.ToRawRequestAsync<ISearchCategoryObject>(result.SearchDescriptor).GetAwaiter().GetResult()
                    .Replace(" ", string.Empty)
                    .Replace("\n", string.Empty)
                    .Replace("\r", string.Empty);
                // Reached only after a successful call. Total is the full hit count, not the size
                // of the page.
                LogHelper.For(this).Info($"Category Search ({currentIndexName}) ({result.SearchResponse.Total} hits): {rawRequest}");
            }

            return result;
        }
    }
}
