/*
 * Chooses the product line ids for a brand product line request from the product search's
 * product-line facets and stores them in result.ProductLineIds for the query handlers that follow.
 * It validates Sort, then passes the brand, website, product line, featured and sponsored filters
 * to the search. Afterwards it either checks a single requested ProductLineId or pages the full
 * list.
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

namespace Jalnotec.Brands.Services.Handlers.GetBrandProductLineCollectionHandler
{
    [DependencyName("FindBrandProductLinesWithSearch")]
    public sealed class FindBrandProductLinesWithSearch : HandlerBase<GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult>
    {
        private readonly IProductSearchProvider productSearchProvider;
        public FindBrandProductLinesWithSearch(IProductSearchProvider productSearchProvider)
        {
            this.productSearchProvider = productSearchProvider;
        }
        public override int Order
        {
            get
            {
                return 500;
            }
        }
        public override GetBrandProductLineCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandProductLineCollectionParameter parameter, GetBrandProductLineCollectionResult result)
        {
            // Accepted Sort values are blank, "name", "name asc" and "name desc" in any case; a
            // value such as "price" returns ParameterInvalid before any search runs.
            if (!parameter.Sort.IsBlank() && !parameter.Sort.EqualsIgnoreCase("name") && !parameter.Sort.EqualsIgnoreCase("name asc") && !parameter.Sort.EqualsIgnoreCase("name desc"))
            {
                return this.CreateErrorServiceResult<GetBrandProductLineCollectionResult>(result, SubCode.ParameterInvalid, string.Format(Core.Providers.MessageProvider.Current.Field_Value_Invalid, "Sort", parameter.Sort));
            }
            // SortAscending is false only for "name desc" after lowercasing, so a null Sort gives
            // ascending order.
            ProductFacetSearchResult productFacetSearchResult = this.productSearchProvider.GetProductFacets(new ProductFacetSearchParameter
            {
                SearchType = ProductFacetSearchType.ProductLineOnly.ToString(),
                BrandId = parameter.BrandId,
                WebsiteId = parameter.WebsiteId,
                ProductLineId = parameter.ProductLineId,
                SortAscending = parameter.Sort?.ToLower() != "name desc",
                GetFeaturedProductLine = parameter.GetFeatured,
                GetSponsoredProductLine = parameter.GetSponsored
            });
            // A requested ProductLineId must yield exactly one facet; otherwise the result is
            // ItemNotFound with no message.
            if (parameter.ProductLineId.HasValue && productFacetSearchResult.Facets.Count != 1)
            {
                return CreateErrorServiceResult<GetBrandProductLineCollectionResult>(result, SubCode.ItemNotFound, null);
            }

            var productLineIds = productFacetSearchResult.Facets.Select(o => o.Id).AsQueryable();
            // Paging is skipped for a single product line, so its one id is never paged away.
            if (!parameter.ProductLineId.HasValue)
            {
                productLineIds = this.ApplyPaging(unitOfWork, parameter, result, productLineIds);
            }

            result.ProductLineIds = productLineIds.ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
