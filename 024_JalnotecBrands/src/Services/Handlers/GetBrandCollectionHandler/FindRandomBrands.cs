/*
 * Handles randomized brand collection requests by fetching brand facets from the product search
 * provider, shuffling their ids, paging them and storing the page in result.BrandIds. Requests
 * that aren't randomized pass straight through, leaving id selection to FindBrandsWithSearch.
 */
using System;
using System.Linq;

using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    [DependencyName(nameof(FindRandomBrands))]
    public sealed class FindRandomBrands : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        private readonly IProductSearchProvider productSearchProvider;

        public override int Order => 550;

        public FindRandomBrands(IProductSearchProvider productSearchProvider)
        {
            this.productSearchProvider = productSearchProvider;
        }

        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            if (!parameter.Randomize)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // BrandIds, BrandId and Sort aren't used here; sorting is always ascending, and the
            // first search sets GetSmallBrandImage.
            var productFacetSearchParameter = new ProductFacetSearchParameter
            {
                WebsiteId = parameter.WebsiteId,
                SearchType = ProductFacetSearchType.Brand.ToString(),
                BrandStartsWith = parameter.StartsWith,
                SortAscending = true,
                Manufacturer = parameter.Manufacturer,
                GetSmallBrandImage = true
            };

            var productFacetSearchResult = this.productSearchProvider.GetProductFacets(productFacetSearchParameter);
            // When that search yields no facets, the same search runs again with
            // GetSmallBrandImage turned off.
            if (productFacetSearchResult.Facets.Count == 0)
            {
                productFacetSearchParameter.GetSmallBrandImage = false;
                productFacetSearchResult = this.productSearchProvider.GetProductFacets(productFacetSearchParameter);
            }

            // Ordering by a fresh Guid per id shuffles the list on every call, and paging is
            // applied after the shuffle, so each page comes from a new random order.
            var query = productFacetSearchResult.Facets.Select(o => o.Id).OrderBy(o => Guid.NewGuid()).AsQueryable();
            query = this.ApplyPaging(unitOfWork, parameter, result, query);

            result.BrandIds = query.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
