/*
 * Folds every collected suggestion into the single combined suggestion that ApplySuggestion (Order
 * 2600) later attaches to the search descriptor. It runs only when phrase suggestions are enabled,
 * suggestions were requested and the search criteria are not blank; otherwise the result passes
 * through unchanged.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using System.Linq;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class CombineSuggestions : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order
        {
            get { return 2500; }
        }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            ProductSearchParameter productSearchParameter = parameter.ProductSearchParameter;
            if (!result.PhraseSuggestConfiguration.Enabled || !productSearchParameter.IncludeSuggestions || productSearchParameter.SearchCriteria.IsBlank())
            {
                return result;
            }

            // Entries with a null key are skipped. Each remaining key and value is added as a
            // phrase, and the value Phrase returns replaces CombinedSuggestion, so the next entry
            // builds on it.
            foreach (var suggestion in result.AllSuggestions.Where(o => o.Key != null))
            {
                result.CombinedSuggestion = result.CombinedSuggestion.Phrase(suggestion.Key, suggestion.Value);
            }

            return result;
        }
    }
}
