/*
 * Builds the brand alphabet from search facets in two handlers that share one result object.
 * GetBrandAlphabet (order 500) asks the product search provider for brand-alphabet facets,
 * requests ascending sorting, and stores the raw facets on the result. ProcessBrandAlphabetFacets
 * (order 600) reads those stored facets and turns them into letter-and-count entries. The second
 * handler therefore needs AlphabetFacets to be set first. Each handler then hands the same result
 * on through NextHandler.
 */
using System.Linq;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Handlers.GetBrandAlphabetHandler
{
    [DependencyName("GetBrandAlphabet")]
    public sealed class GetBrandAlphabet : HandlerBase<GetBrandAlphabetParameter, GetBrandAlphabetResult>
    {
        private readonly IProductSearchProvider productSearchProvider;

        public GetBrandAlphabet(IProductSearchProvider productSearchProvider)
        {
            this.productSearchProvider = productSearchProvider;
        }

        public override int Order =>
            500;

        public override GetBrandAlphabetResult Execute(IUnitOfWork unitOfWork, GetBrandAlphabetParameter parameter, GetBrandAlphabetResult result)
        {
            // The facet search type is passed as the enum member's name string, not as the enum
            // value.
            var productFacetSearchResult = this.productSearchProvider.GetProductFacets(new ProductFacetSearchParameter
                                                                                           {
                                                                                               SearchType =
                                                                                                   ProductFacetSearchType.BrandAlphabet.ToString(),
                                                                                               SortAscending = true
                                                                                           });
            result.AlphabetFacets = productFacetSearchResult.Facets;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("ProcessBrandAlphabetFacets")]
    public sealed class ProcessBrandAlphabetFacets : HandlerBase<GetBrandAlphabetParameter, GetBrandAlphabetResult>
    {
        public override int Order =>
            600;

        public override GetBrandAlphabetResult Execute(IUnitOfWork unitOfWork, GetBrandAlphabetParameter parameter, GetBrandAlphabetResult result)
        {
            // Select keeps the facet order from the search, and each Name becomes a Letter with
            // its Count. ToList builds the list once, so Alphabet holds fixed entries rather than
            // a lazy query. A null AlphabetFacets would make Select throw ArgumentNullException.
            result.Alphabet = result.AlphabetFacets.Select(o => new GetBrandAlphabetLetterResult
            {
                Letter = o.Name,
                Count = o.Count
            }).ToList();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
