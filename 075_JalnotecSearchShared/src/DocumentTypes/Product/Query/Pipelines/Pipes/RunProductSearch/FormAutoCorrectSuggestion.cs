/*
 * Adds an auto-correct phrase suggestion to result.AllSuggestions under the key correction. This
 * happens only when phrase suggestions and auto-correct are both enabled, the request wants
 * suggestions and its search text is not blank; otherwise the result passes through unchanged.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormAutoCorrectSuggestion : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public const string PhraseSuggestAutoCorrectionKey = "correction";
        public int Order => 2300;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var productSearchParameter = parameter.ProductSearchParameter;
            if (!result.PhraseSuggestConfiguration.Enabled || !result.SearchSuggestionsSettings.AutoCorrectEnabled
                || !productSearchParameter.IncludeSuggestions || productSearchParameter.SearchCriteria.IsBlank())
            {
                return result;
            }

            // The threshold is clamped to 0 through 5 before becoming the confidence: 7 gives
            // Min(7, 5) = 5, −2 gives Max(−2, 0) = 0, and 3 stays 3.
            var confidence = Math.Max(Math.Min(result.SearchSuggestionsSettings.AutoCorrectThreshold, 5), 0);
            // The suggestion is kept on the result and also registered in AllSuggestions.
            result.AutoCorrectSuggestion = result.PhraseSuggestConfiguration.Configure(productSearchParameter.SearchCriteria, confidence);
            result.AllSuggestions.Add(PhraseSuggestAutoCorrectionKey, result.AutoCorrectSuggestion);
            return result;
        }
    }
}
