/*
 * Chooses the brand ids for a collection request from brand facets returned by the product search
 * provider, passing randomized requests through untouched. An explicit BrandIds list is filtered
 * by the facet search and kept in the caller's order. Otherwise Sort is validated, facets are
 * searched by the optional single BrandId, and the list is paged when no single brand was asked
 * for. The chosen ids go to result.BrandIds, which GetBrandQuery reads.
 */
using System;
using System.Linq;

using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    [DependencyName(nameof(FindBrandsWithSearch))]
    public sealed class FindBrandsWithSearch : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        private readonly IProductSearchProvider productSearchProvider;

        public override int Order => 500;

        public FindBrandsWithSearch(IProductSearchProvider productSearchProvider)
        {
            this.productSearchProvider = productSearchProvider;
        }

        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            if (parameter.Randomize)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Null and empty BrandIds both skip this branch, since a null Count compared with 0 is
            // false.
            if (parameter.BrandIds?.Count > 0)
            {
                // Here any Sort other than "name desc" after lower-casing, null included, sorts
                // ascending.
                var productFacetSearchResult = this.productSearchProvider.GetProductFacets(
                    new ProductFacetSearchParameter
                    {
                        BrandIds = parameter.BrandIds,
                        WebsiteId = parameter.WebsiteId,
                        SearchType = ProductFacetSearchType.Brand.ToString(),
                        BrandStartsWith = parameter.StartsWith,
                        SortAscending = parameter.Sort?.ToLower() != "name desc",
                        Manufacturer = parameter.Manufacturer
                    });

                // Only ids the facet search returned survive, ordered by their position in the
                // caller's list; for example, requested [5, 2, 9] with facets for 9 and 5 gives
                // [5, 9]. No paging happens on this path.
                result.BrandIds = productFacetSearchResult.Facets.Select(o => o.Id).OrderBy(o => parameter.BrandIds.IndexOf(o)).ToList();

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A blank Sort, or one of "name", "name asc" and "name desc", passes; anything else
            // ends the chain with ValueInvalid, naming the Sort field and its value in the
            // message.
            if (!parameter.Sort.IsBlank() && !parameter.Sort.EqualsIgnoreCase("name") && !parameter.Sort.EqualsIgnoreCase("name asc") && !parameter.Sort.EqualsIgnoreCase("name desc"))
            {
                return this.CreateErrorServiceResult<GetBrandCollectionResult>(result, SubCode.ValueInvalid, string.Format(MessageProvider.Current.Field_Value_Invalid, "Sort", parameter.Sort));
            }

            var productFacetSearchResult1 = this.productSearchProvider.GetProductFacets(
                new ProductFacetSearchParameter
                {
                    BrandId = parameter.BrandId,
                    WebsiteId = parameter.WebsiteId,
                    SearchType = ProductFacetSearchType.Brand.ToString(),
                    BrandStartsWith = parameter.StartsWith,
                    SortAscending = parameter.Sort?.ToLower() != "name desc",
                    Manufacturer = parameter.Manufacturer
                });

            // A single requested brand must match exactly one facet, else NotFound.
            if (parameter.BrandId != null && productFacetSearchResult1.Facets.Count != 1)
            {
                return this.CreateErrorServiceResult<GetBrandCollectionResult>(result, SubCode.NotFound);
            }

            var brandIds = productFacetSearchResult1.Facets.Select(o => o.Id).AsQueryable();
            // A single brand skips paging; its list already holds exactly one id.
            if (parameter.BrandId is null)
            {
                brandIds = this.ApplyPaging(unitOfWork, parameter, result, brandIds);
            }

            result.BrandIds = brandIds.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
