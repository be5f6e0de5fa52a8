/*
 * Attaches the combined phrase suggestion to the main search request. This happens only when
 * phrase suggestions are enabled in configuration, the caller asked for suggestions and the search
 * text is not blank. It reads CombinedSuggestion, which CombineSuggestions fills at the lower
 * Order 1700 under the same three conditions, so both pipes skip the same requests.
 */
using Nest;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ApplySuggestion : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Position within the pipe run order
        /// </summary>
        public int Order => 1800;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var searchParameter = parameter.ProductSearchParameter;

            if (!result.PhraseSuggestConfiguration.Enabled ||
                !searchParameter.IncludeSuggestions ||
                searchParameter.SearchCriteria.IsBlank())
            {
                return result;
            }

            // The Suggest lambda ignores its descriptor argument and returns the shared
            // CombinedSuggestion container, and the descriptor returned by Suggest is stored back
            // on the result.
            result.SearchDescriptor = result.SearchDescriptor.Suggest(o => result.CombinedSuggestion);

            return result;
        }
    }
}
