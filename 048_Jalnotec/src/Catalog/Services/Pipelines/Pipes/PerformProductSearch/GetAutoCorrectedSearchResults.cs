/*
 * Retries the product search with the provider's auto-correct suggestion when the first search
 * produced one. The retried results replace the earlier ones only if they contain at least one
 * product. In that case both the query as first searched and the corrected query are recorded on
 * the new result.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using IUnitOfWork = Jalnotec.Core.Interfaces.Data.IUnitOfWork;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PerformProductSearch
{
    public sealed class GetAutoCorrectedSearchResults : IPipe<PerformProductSearchParameter, PerformProductSearchResult>
    {
        private readonly IProductSearchProvider productSearchProvider;

        public GetAutoCorrectedSearchResults(IProductSearchProvider productSearchProvider)
        {
            this.productSearchProvider = productSearchProvider;
        }

        public int Order => 300;

        public PerformProductSearchResult Execute(
          IUnitOfWork unitOfWork,
          PerformProductSearchParameter parameter,
          PerformProductSearchResult result)
        {
            // With no suggestion the earlier results are returned unchanged and the criteria are
            // not touched.
            if (result.ProductSearchResult.AutoCorrectSuggestion == null)
                return result;
            // The shared criteria are replaced before searching and stay replaced even when the
            // retry finds nothing, so pipes after this one see the suggestion text.
            parameter.ProductSearchParameter.SearchCriteria = result.ProductSearchResult.AutoCorrectSuggestion.Suggestion;
            ProductSearchResult searchResults = this.productSearchProvider.GetSearchResults(parameter.ProductSearchParameter);
            if (searchResults.Products.Count > 0)
            {
                // Saved before the result is swapped and then set on the new one. For example, a
                // first query "hamer" with suggestion "hammer" ends with OriginalQuery "hamer" and
                // CorrectedQuery "hammer".
                string originalQuery = result.ProductSearchResult.OriginalQuery;
                result.ProductSearchResult = searchResults;
                result.ProductSearchResult.OriginalQuery = originalQuery;
                result.ProductSearchResult.CorrectedQuery = parameter.ProductSearchParameter.SearchCriteria;
            }
            return result;
        }
    }
}
