// ReSharper disable once CheckNamespace
namespace Jalnotec.Brands.Services.Handlers.GetBrandAlphabetHandler
{
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Runs at order 500, before ProcessBrandAlphabetFacets at 600, which converts the
    /// AlphabetFacets set here into letter results.
    /// </summary>
    [DependencyName("GetBrandAlphabet")]
    public sealed class GetBrandAlphabet : HandlerBase<GetBrandAlphabetParameter, GetBrandAlphabetResult>
    {
        private readonly IProductSearchProvider productSearchProvider;

        public GetBrandAlphabet(IProductSearchProvider productSearchProvider)
        {
            this.productSearchProvider = productSearchProvider;
        }

        public override int Order => 500;

        public override GetBrandAlphabetResult Execute(IUnitOfWork unitOfWork, GetBrandAlphabetParameter parameter, GetBrandAlphabetResult result)
        {
            // Asks search for facets grouped by each brand's first character in ascending order;
            // nothing from the parameter narrows the search.
            var productFacetSearchParameter = new ProductFacetSearchParameter
            {
                SearchType = ProductFacetSearchType.BrandFirstCharacter.ToString(),
                SortAscending = true
            };

            var productFacetSearchResult = this.productSearchProvider.GetProductFacets(productFacetSearchParameter);

            // Facets are stored raw here; shaping them into letters and counts happens in the next
            // handler.
            result.AlphabetFacets = productFacetSearchResult.Facets;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
