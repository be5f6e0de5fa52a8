/*
 * Chooses which brand ids the collection request will load, using product search facets, and
 * stores them in result.BrandIds for the query handlers that follow. Randomized requests are left
 * to FindRandomBrands. A request carrying a list of brand ids gets those brands back in the
 * caller's order, without paging. Otherwise Sort is checked, the facet search runs for a single
 * BrandId or for all brands, and paging is applied only in the all-brands case.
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

    [DependencyName("FindBrandsWithSearch")]
    public sealed class FindBrandsWithSearch : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        private readonly IProductSearchProvider productSearchProvider;

        public FindBrandsWithSearch(IProductSearchProvider productSearchProvider)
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

        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            // FindRandomBrands proceeds only when Randomize is true, and this handler proceeds
            // only when it is not, so exactly one of the two picks the ids.
            if (parameter.Randomize == true)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (parameter.BrandIds?.Count > 0)
            {
                // Perform the facet search with brand ids given and sorts


                var brandFacetsResult = this.productSearchProvider.GetProductFacets(new ProductFacetSearchParameter
                {
                    BrandIds = parameter.BrandIds,
                    WebsiteId = parameter.WebsiteId,
                    SearchType = ProductFacetSearchType.BrandOnly.ToString(),
                    BrandStartsWith = parameter.StartsWith,
                    SortAscending = parameter.Sort?.ToLower() != "name desc",
                    Manufacturer = parameter.Manufacturer
                });

                // Facet ids are reordered by their position in parameter.BrandIds, so for BrandIds
                // [9, 4] the result lists 9 before 4 even though the search sorted by name; ids
                // the search did not return are simply absent.
                var brandIds = brandFacetsResult.Facets.Select(o => o.Id).OrderBy(o => parameter.BrandIds.IndexOf(o)).ToList();

                result.BrandIds = brandIds.ToList();

                return NextHandler.Execute(unitOfWork, parameter, result);
            }


            // Blank, "name", "name asc" and "name desc" are accepted in any letter case; any other
            // value returns ParameterInvalid naming the Sort field and its value.
            if (!parameter.Sort.IsBlank() && !parameter.Sort.EqualsIgnoreCase("name") && !parameter.Sort.EqualsIgnoreCase("name asc") && !parameter.Sort.EqualsIgnoreCase("name desc"))
            {
                return this.CreateErrorServiceResult<GetBrandCollectionResult>(result, SubCode.ParameterInvalid, string.Format(MessageProvider.Current.Field_Value_Invalid, "Sort", parameter.Sort));
            }

            // SortAscending is false only when Sort lowercases to "name desc"; a null or blank
            // Sort, or "Name", sorts ascending.
            var productFacetSearchResult = this.productSearchProvider.GetProductFacets(new ProductFacetSearchParameter
            {
                BrandId = parameter.BrandId,
                WebsiteId = parameter.WebsiteId,
                SearchType = ProductFacetSearchType.BrandOnly.ToString(),
                BrandStartsWith = parameter.StartsWith,
                SortAscending = parameter.Sort?.ToLower() != "name desc",
                Manufacturer = parameter.Manufacturer
            });
            // A requested BrandId must match exactly one facet; zero matches and several matches
            // both give ItemNotFound with no message.
            if (parameter.BrandId.HasValue && productFacetSearchResult.Facets.Count != 1)
            {
                return CreateErrorServiceResult<GetBrandCollectionResult>(result, SubCode.ItemNotFound, null);
            }

            var brandIdsQuery = productFacetSearchResult.Facets.Select(o => o.Id).AsQueryable();
            // Paging applies only when listing brands, so a single-brand lookup keeps its one id.
            if (!parameter.BrandId.HasValue)
            {
                brandIdsQuery = this.ApplyPaging(unitOfWork, parameter, result, brandIdsQuery);
            }

            result.BrandIds = brandIdsQuery.ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

    }
}
