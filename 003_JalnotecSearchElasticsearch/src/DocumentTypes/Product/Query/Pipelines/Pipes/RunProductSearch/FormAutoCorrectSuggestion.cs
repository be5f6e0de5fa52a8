/*
 * Builds the auto-correct phrase suggester for the current search text and registers it in
 * AllSuggestions under "correction", where CombineSuggestions picks it up. It runs only when
 * phrase suggestions and auto-correct are both enabled, the caller requested suggestions and the
 * search text is not blank. Otherwise AutoCorrectSuggestion is left as it was.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormAutoCorrectSuggestion : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Position within the pipe run order
        /// </summary>
        public int Order => 1600;

        /// <summary>
        /// Key under which this suggester is stored in AllSuggestions and therefore named in the
        /// combined request.
        /// </summary>
        public const string PhraseSuggestAutoCorrectionKey = "correction";

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var searchParameter = parameter.ProductSearchParameter;

            if (!result.PhraseSuggestConfiguration.Enabled ||
                !result.SearchSuggestionsSettings.AutoCorrectEnabled ||
                !searchParameter.IncludeSuggestions ||
                searchParameter.SearchCriteria.IsBlank())
            {
                return result;
            }

            // Ensure threshold is between predefined min and max values
            var threshold = Math.Max(Math.Min(result.SearchSuggestionsSettings.AutoCorrectThreshold, 5), 0);

            result.AutoCorrectSuggestion = result.PhraseSuggestConfiguration.Configure(searchParameter.SearchCriteria, threshold);
            // The same suggester object is kept both on AutoCorrectSuggestion and in
            // AllSuggestions.
            result.AllSuggestions.Add(PhraseSuggestAutoCorrectionKey, result.AutoCorrectSuggestion);

            return result;
        }
    }
}
