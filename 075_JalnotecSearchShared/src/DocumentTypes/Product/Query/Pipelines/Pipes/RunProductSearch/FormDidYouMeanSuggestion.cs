/*
 * Adds a did-you-mean phrase suggestion to result.AllSuggestions under the key didyoumean. This
 * happens only when phrase suggestions and did-you-mean are both enabled, the request wants
 * suggestions and its search text is not blank; otherwise the result is returned untouched.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class FormDidYouMeanSuggestion : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public const string PhraseSuggestDidYouMeanKey = "didyoumean";
        public int Order => 2200;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var productSearchParameter = parameter.ProductSearchParameter;
            if (!result.PhraseSuggestConfiguration.Enabled || !result.SearchSuggestionsSettings.DidYouMeanEnabled
                || !productSearchParameter.IncludeSuggestions || productSearchParameter.SearchCriteria.IsBlank())
            {
                return result;
            }

            // DidYouMeanThreshold is clamped to 0 through 5: 9 becomes Min(9, 5) = 5, −1 becomes
            // Max(−1, 0) = 0, and 4 stays 4.
            var confidence = Math.Max(Math.Min(result.SearchSuggestionsSettings.DidYouMeanThreshold, 5), 0);
            // The same search text and phrase configuration as the auto-correct pipe are used,
            // differing only in the threshold applied.
            result.DidYouMeanSuggestion = result.PhraseSuggestConfiguration.Configure(productSearchParameter.SearchCriteria, confidence);
            result.AllSuggestions.Add(PhraseSuggestDidYouMeanKey, result.DidYouMeanSuggestion);
            return result;
        }
    }
}
