/*
 * Picks a random page of brand ids for requests with Randomize set and stores them in
 * result.BrandIds, as FindBrandsWithSearch does for other requests. It searches brand facets,
 * first limited to brands with a small image and, if that finds none, again without that limit. It
 * then shuffles the ids before paging. Sort is not read here.
 */
using System;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using System.Linq;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    using Jalnotec.Data.Entities;

    [DependencyName("FindRandomBrands")]
    public sealed class FindRandomBrands : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        private readonly IProductSearchProvider productSearchProvider;

        public FindRandomBrands(IProductSearchProvider productSearchProvider)
        {
            this.productSearchProvider = productSearchProvider;
        }

        public override int Order
        {
            get
            {
                return 550;
            }
        }

        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            // Only an explicit true goes on to the random search; false and null both skip this
            // step.
            if (parameter.Randomize != true)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The search always sorts ascending, because the shuffle below discards that order
            // anyway.
            var productFacetSearchParameter = new ProductFacetSearchParameter
            {
                WebsiteId = parameter.WebsiteId,
                SearchType = ProductFacetSearchType.BrandOnly.ToString(),
                BrandStartsWith = parameter.StartsWith,
                SortAscending = true,
                Manufacturer = parameter.Manufacturer,
                GetSmallBrandImage = true
            };

            var brandFacetsResult = this.productSearchProvider.GetProductFacets(productFacetSearchParameter);

            // The parameter object is reused, so the retry differs from the first search only in
            // GetSmallBrandImage.
            if (brandFacetsResult.Facets.Count == 0)
            {
                productFacetSearchParameter.GetSmallBrandImage = false;
                brandFacetsResult = this.productSearchProvider.GetProductFacets(productFacetSearchParameter);
            }

            // Each id gets a new Guid as its sort key, giving a random order, so two calls with
            // the same filters can return different brands.
            var brandIds = brandFacetsResult.Facets.Select(o => o.Id).OrderBy(o => Guid.NewGuid()).AsQueryable();
            // Paging runs after the shuffle, so the page is a random sample drawn from all
            // matching brands rather than a shuffled first page.
            brandIds = this.ApplyPaging(unitOfWork, parameter, result, brandIds);
            result.BrandIds = brandIds.ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
