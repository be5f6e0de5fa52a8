// ReSharper disable once CheckNamespace
namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Brands.Services.Parameters;
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Runs at order 600, after GetBrand at 500. BrandCategoryIds receives every category that
    /// search allows for the brand on the current website, and CategoryIds receives the sorted,
    /// paged ids that the later query handlers load.
    /// </summary>
    [DependencyName("FindBrandCategoriesWithSearch")]
    public sealed class FindBrandCategoriesWithSearch : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        private readonly IProductSearchProvider productSearchProvider;
        private readonly ICategoryUtilities categoryUtilities;

        public override int Order => 600;

        public FindBrandCategoriesWithSearch(IProductSearchProvider productSearchProvider, ICategoryUtilities categoryUtilities)
        {
            this.productSearchProvider = productSearchProvider;
            this.categoryUtilities = categoryUtilities;
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // Sort may be blank or, ignoring case, "name", "name asc" or "name desc"; anything
            // else ends the chain with SortFieldInvalid.
            if (parameter.Sort.IsNotBlank() && 
                !parameter.Sort.EqualsIgnoreCase("name") &&
                !parameter.Sort.EqualsIgnoreCase("name asc") &&
                !parameter.Sort.EqualsIgnoreCase("name desc"))
            {
                return this.CreateErrorServiceResult(result, SubCode.SortFieldInvalid, string.Format(MessageProvider.Current.Field_Value_Invalid, "Sort", parameter.Sort));
            }

            // Search returns ids as strings; each is parsed into a Guid, and new Guid throws
            // FormatException on a malformed one.
            result.BrandCategoryIds = this.productSearchProvider
                .GetAllAllowedBrandCategoryIds(parameter.BrandId, null, SiteContext.Current.WebsiteDto.Id)
                .Select(o => new System.Guid(o))
                .ToList();

            Dictionary<Guid, ICategory> categories;
            // A requested CategoryId must belong to the brand or the result is NotFound; the id
            // set then shrinks to that one id, and the full active category dictionary is used so
            // non-base categories can still match.
            if (parameter.CategoryId != null)
            {
                if (!result.BrandCategoryIds.Contains(parameter.CategoryId.Value))
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, null);
                }

                result.BrandCategoryIds = new List<Guid> { parameter.CategoryId.Value };

                categories = this.categoryUtilities.GetActiveWebsiteCategoryDictionary();
            }
            else
            {
                // Without a CategoryId only base categories are listed.
                categories = this.categoryUtilities.GetActiveWebsiteBaseCategoryDictionary();
            }

            var filteredData = categories.Where(o => result.BrandCategoryIds.Contains(o.Key));

            // "name desc" in any case sorts descending by ShortDescription; blank, null, "name"
            // and "name asc" sort ascending.
            filteredData = parameter.Sort?.ToLower() == "name desc"
                ? filteredData.OrderByDescending(o => o.Value.ShortDescription)
                : filteredData.OrderBy(o => o.Value.ShortDescription);

            // The ids are listed first and then wrapped with AsQueryable, so ApplyPaging works
            // over the in-memory, already sorted list.
            var query = filteredData.Select(o => o.Key).ToList().AsQueryable();
            // Paging is skipped for a single requested category, since at most one id remains.
            if (parameter.CategoryId == null)
            {
                query = this.ApplyPaging(unitOfWork, parameter, result, query);
            }

            result.CategoryIds = query.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
