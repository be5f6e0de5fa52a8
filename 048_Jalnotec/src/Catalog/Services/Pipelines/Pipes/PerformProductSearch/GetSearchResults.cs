/*
 * Runs the product search through the search provider with the parameter's current criteria. The
 * provider's result replaces whatever ProductSearchResult held, and the searched text is stamped
 * on it.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using IUnitOfWork = Jalnotec.Core.Interfaces.Data.IUnitOfWork;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PerformProductSearch
{
    public sealed class GetSearchResults : IPipe<PerformProductSearchParameter, PerformProductSearchResult>
    {
        private readonly IProductSearchProvider productSearchProvider;

        public GetSearchResults(IProductSearchProvider productSearchProvider)
        {
            this.productSearchProvider = productSearchProvider;
        }

        public int Order => 200;

        public PerformProductSearchResult Execute(IUnitOfWork unitOfWork, PerformProductSearchParameter parameter, PerformProductSearchResult result)
        {
            result.ProductSearchResult = this.productSearchProvider.GetSearchResults(parameter.ProductSearchParameter);
            // This may already be a replacement text set by CheckForReplacement.
            // GetAutoCorrectedSearchResults carries this value over as OriginalQuery when it swaps
            // in corrected results.
            result.ProductSearchResult.OriginalQuery = parameter.ProductSearchParameter.SearchCriteria;
            return result;
        }
    }
}
