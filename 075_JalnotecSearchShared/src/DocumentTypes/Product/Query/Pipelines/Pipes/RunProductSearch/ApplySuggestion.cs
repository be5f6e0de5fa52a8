/*
 * Attaches the combined phrase suggestion to the main product search descriptor. It only does this
 * when phrase suggestions are enabled, the caller asked for suggestions, and there is search text.
 * The suggestion it attaches is built by CombineSuggestions (Order 2500) under the same three
 * conditions, so the two pipes act or skip together.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ApplySuggestion : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order
        {
            get { return 2600; }
        }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            ProductSearchParameter productSearchParameter = parameter.ProductSearchParameter;
            if (!result.PhraseSuggestConfiguration.Enabled || !productSearchParameter.IncludeSuggestions || productSearchParameter.SearchCriteria.IsBlank())
            {
                return result;
            }

            // The lambda ignores its argument and returns the already built CombinedSuggestion.
            // The descriptor that WithSuggest returns is stored back on the result.
            result.SearchDescriptor = result.SearchDescriptor.WithSuggest(o => result.CombinedSuggestion);
            return result;
        }
    }
}
