/*
 * Defines three product-search pipes that carry the same dependency setting and order attributes,
 * tied to the Google Retail Search provider name. The previously-purchased pipe at Order 1000
 * passes the result through. The did-you-mean pipe at 2200 adds a phrase suggestion when
 * suggestions apply, and the query-expansion pipe at 2650 rewrites the search descriptor from the
 * general search settings.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using System;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearchShared
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Google Retail Search")]
    [DependencyOrder(500)]
    public sealed class FormPreviouslyPurchasedProductQuery : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 1000;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            return result;
        }
    }

    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Google Retail Search")]
    [DependencyOrder(500)]
    public sealed class FormDidYouMeanSuggestion : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public const string PhraseSuggestDidYouMeanKey = "didyoumean";

        public int Order => 2200;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            var productSearchParameter = parameter.ProductSearchParameter;
            // Skips the suggestion when phrase suggestions are disabled, auto-correct is on, the
            // caller did not ask for suggestions, or there is no search text.
            if (!result.PhraseSuggestConfiguration.Enabled || result.SearchSuggestionsSettings.AutoCorrectEnabled || !productSearchParameter.IncludeSuggestions ||
                productSearchParameter.SearchCriteria.IsBlank())
            {
                return result;
            }

            // Clamps the configured threshold into 0 to 5, so 8 becomes 5, -2 becomes 0 and 3
            // stays 3.
            var didYouMeanThreshold = System.Math.Max(System.Math.Min(result.SearchSuggestionsSettings.DidYouMeanThreshold, 5), 0);

            result.DidYouMeanSuggestion = result.PhraseSuggestConfiguration.Configure(productSearchParameter.SearchCriteria, didYouMeanThreshold);
            // The suggestion is stored both on its own property and under the didyoumean key of
            // AllSuggestions.
            result.AllSuggestions.Add(PhraseSuggestDidYouMeanKey, result.DidYouMeanSuggestion);

            return result;
        }
    }
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Google Retail Search")]
    [DependencyOrder(500)]
    public sealed class ApplyQueryExpansion : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 2650;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Replaces the descriptor with the one WithQueryExpansion returns for the configured
            // expansion setting.
            result.SearchDescriptor = result.SearchDescriptor.WithQueryExpansion(result.SearchGeneralSettings.SearchQueryExpansion);
            return result;
        }
    }
}
