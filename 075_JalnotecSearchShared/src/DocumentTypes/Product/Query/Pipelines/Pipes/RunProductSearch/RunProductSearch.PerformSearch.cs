/*
 * Sends the descriptor built by the earlier pipes to the search client, blocking on the async
 * call, and stores the response. Any exception is logged with the search criteria. The pipe then
 * returns an error pipeline result with SubCode.Exception and the exception message. The query is
 * logged after success or failure, so a failed request can still be inspected.
 */
using System;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class PerformSearch : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 3700;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            try
            {
                // The call is made synchronously through GetAwaiter().GetResult(). A failure
                // surfaces as the original exception rather than an AggregateException.
                result.SearchResponse = result.SearchClient.SearchAsync(result.IndexType, result.SearchDescriptor).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error("Shared Product Search failed on: \'" + parameter.ProductSearchParameter.SearchCriteria + "\'\r\n", ex);
                LogQuery(result);

                // The error result is built from the current result object, so values set by
                // earlier pipes reach PipelineHelper along with the error.
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.Exception, ex.Message);
            }

            LogQuery(result);

            return result;
        }

        /// <summary>
        /// Logs only when LogQueries is set, and catches its own exceptions so a logging failure
        /// never turns a good search into an error. On failure SearchResponse may be null, so the
        /// hit count prints as empty.
        /// </summary>
        private void LogQuery(RunProductSearchResult result)
        {
            try
            {
                if (result.SearchGeneralSettings.LogQueries)
                {
                    var currentIndexName = result.SearchClient.GetCurrentIndexNameAsync().GetAwaiter().GetResult();
                    // Removing spaces also joins words inside query values, so "red shoe" is
                    // logged as "redshoe".
                    var queryString = result.SearchClient.ToRawRequestAsync(result.SearchDescriptor).GetAwaiter().GetResult()
                        .Replace("\n", string.Empty)
                        .Replace("\r", string.Empty)
                        .Replace(" ", string.Empty);
                    LogHelper.For(this).Info($"Product Search ({currentIndexName}) ({result.SearchResponse?.Total} hits): {queryString}");
                }
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error("Shared Product Search failed logging query: ", ex);
            }
        }
    }
}
