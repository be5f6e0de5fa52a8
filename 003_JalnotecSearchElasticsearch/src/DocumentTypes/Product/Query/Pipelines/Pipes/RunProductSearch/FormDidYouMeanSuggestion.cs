/*
 * Builds the did-you-mean phrase suggester for the search text and adds it to AllSuggestions under
 * "didyoumean" for CombineSuggestions to merge. Phrase suggestions and did-you-mean must both be
 * enabled, the caller must ask for suggestions and the search text must not be blank. In any other
 * case DidYouMeanSuggestion is left unchanged.
 */
using System;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormDidYouMeanSuggestion : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Position within the pipe run order
        /// </summary>
        public int Order => 1500;

        /// <summary>
        /// Key that names this suggester in AllSuggestions and in the combined request.
        /// </summary>
        public const string PhraseSuggestDidYouMeanKey = "didyoumean";

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var searchParameter = parameter.ProductSearchParameter;

            if (!result.PhraseSuggestConfiguration.Enabled ||
                !result.SearchSuggestionsSettings.DidYouMeanEnabled ||
                !searchParameter.IncludeSuggestions ||
                searchParameter.SearchCriteria.IsBlank())
            {
                return result;
            }

            // Ensure threshold is between predefined min and max values
            var threshold = Math.Max(Math.Min(result.SearchSuggestionsSettings.DidYouMeanThreshold, 5), 0);

            result.DidYouMeanSuggestion = result.PhraseSuggestConfiguration.Configure(searchParameter.SearchCriteria, threshold);
            // The suggester is stored both on DidYouMeanSuggestion and in AllSuggestions under the
            // key above.
            result.AllSuggestions.Add(PhraseSuggestDidYouMeanKey, result.DidYouMeanSuggestion);

            return result;
        }
    }
}
