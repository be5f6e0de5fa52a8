/*
 * Runs at order 500 and asks the product search provider for product line facets of one brand,
 * optionally narrowed to a website and a single product line. The ids it stores in
 * result.ProductLineIds set both which lines are loaded and their order. GetBrandProductLineQuery
 * (600) and ExecuteQuery (800) read these ids. List requests are paged here, but single product
 * line lookups are not.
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
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Handlers.GetBrandProductLineCollectionHandler
{
	[DependencyName("FindBrandProductLinesWithSearch")]
	public sealed class FindBrandProductLinesWithSearch : HandlerBase<GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult>
	{
		private readonly IProductSearchProvider productSearchProvider;

		public override int Order => 500;

		public FindBrandProductLinesWithSearch(IProductSearchProvider productSearchProvider)
		{
			this.productSearchProvider = productSearchProvider;
		}

		public override GetBrandProductLineCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandProductLineCollectionParameter parameter, GetBrandProductLineCollectionResult result)
		{
			// Only a blank sort or "name", "name asc" or "name desc" in any letter case is
			// accepted. Anything else, such as "price", fails with ValueNotValid naming the Sort
			// field and the rejected value.
			if (!parameter.Sort.IsBlank() && !parameter.Sort.EqualsIgnoreCase("name") && !parameter.Sort.EqualsIgnoreCase("name asc") && !parameter.Sort.EqualsIgnoreCase("name desc"))
			{
				return CreateErrorServiceResult(result, SubCode.ValueNotValid, string.Format(MessageProvider.Current.Field_Value_Invalid, "Sort", parameter.Sort));
			}

			// SortAscending is false only for "name desc" in any case. A null Sort gives null,
			// which is not equal to "name desc", so it sorts ascending.
			var searchResult = productSearchProvider.GetProductFacets(new ProductFacetSearchParameter
			{
				SearchType = ProductFacetSearchType.ProductLine.ToString(),
				BrandId = parameter.BrandId,
				WebsiteId = parameter.WebsiteId,
				ProductLineId = parameter.ProductLineId,
				SortAscending = parameter.Sort?.ToLower() != "name desc",
				GetFeaturedProductLine = parameter.GetFeatured,
				GetSponsoredProductLine = parameter.GetSponsored,
			});

			// When one product line id is requested, the search must return exactly one facet.
			// None or several both end the chain with NotFound.
			if (parameter.ProductLineId != null && searchResult.Facets.Count != 1)
			{
				return CreateErrorServiceResult(result, SubCode.NotFound);
			}

			var query = searchResult.Facets.Select(o => o.Id).AsQueryable();
			// Paging is applied only when listing, so a single-line lookup keeps its one id.
			if (!parameter.ProductLineId.HasValue)
			{
				query = ApplyPaging(unitOfWork, parameter, result, query);
			}

			result.ProductLineIds = query.ToList();
			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
