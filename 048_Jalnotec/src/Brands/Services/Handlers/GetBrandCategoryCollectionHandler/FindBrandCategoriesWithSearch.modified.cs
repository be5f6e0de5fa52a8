/*
 * Validates the sort option and collects the category ids this brand may show on the current
 * website. It then picks either the single requested category or the matching entries of the base
 * category dictionary, sorts them by ShortDescription and pages them. The page goes into
 * CategoryIds, which the later query handlers (700–900) read. The full allowed set goes into
 * BrandCategoryIds, which GetSubCategories later uses as its filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCategoryCollectionHandler
{
    [DependencyName("FindBrandCategoriesWithSearch")]
    public sealed class FindBrandCategoriesWithSearch : HandlerBase<GetBrandCategoryCollectionParameter, GetBrandCategoryCollectionResult>
    {
        private readonly IProductSearchProvider productSearchProvider;
        private readonly ICategoryUtilities categoryUtilities;

        public FindBrandCategoriesWithSearch(IProductSearchProvider productSearchProvider, ICategoryUtilities categoryUtilities) : base()
        {
            this.productSearchProvider = productSearchProvider;
            this.categoryUtilities = categoryUtilities;
        }

        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override GetBrandCategoryCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCategoryCollectionParameter parameter, GetBrandCategoryCollectionResult result)
        {
            // Blank, "name", "name asc" and "name desc" are accepted in any letter case. Any other
            // value ends the chain with a ValueInvalid error naming the field and value.
            if (!parameter.Sort.IsBlank() && !parameter.Sort.EqualsIgnoreCase("name") && !parameter.Sort.EqualsIgnoreCase("name asc") && !parameter.Sort.EqualsIgnoreCase("name desc"))
            {
                return this.CreateErrorServiceResult<GetBrandCategoryCollectionResult>(result, SubCode.ValueInvalid, string.Format(MessageProvider.Current.Field_Value_Invalid, (object)"Sort", (object)parameter.Sort));
            }

            // The provider returns ids as strings, and each one is parsed with the Guid
            // constructor. The category argument is null and the website id comes from
            // SiteContext.Current.
            result.BrandCategoryIds = this.productSearchProvider.GetAllAllowedBrandCategoryIds(parameter.BrandId, (Guid?)null, (Guid?)SiteContext.Current.WebsiteDto.Id).Select<string, Guid>(o => new Guid(o)).ToList<Guid>();
            IDictionary<Guid, ICategory> activeWebsiteCategories;
            if (parameter.CategoryId.HasValue)
            {
                // A requested category that is not among the brand's allowed ids ends the chain
                // with NotPresent and no message.
                if (!((IEnumerable<Guid>)result.BrandCategoryIds).Contains<Guid>(parameter.CategoryId.Value))
                {
                    return this.CreateErrorServiceResult<GetBrandCategoryCollectionResult>(result, SubCode.NotPresent, (string)null);
                }

                // BrandCategoryIds shrinks to this one id. GetSubCategories keeps only
                // sub-categories whose id is in this list, so in this mode it finds none to add.
                result.BrandCategoryIds = new List<Guid>() { parameter.CategoryId.Value };
                activeWebsiteCategories = this.categoryUtilities.GetActiveWebsiteCategoryDictionary();
            }
            else
            {
                activeWebsiteCategories = this.categoryUtilities.GetActiveWebsiteBaseCategoryDictionary();
            }

            IEnumerable<KeyValuePair<Guid, ICategory>> source = activeWebsiteCategories.Where(o => result.BrandCategoryIds.Contains(o.Key));

            // Only "name desc" (compared after ToLower) sorts descending. A null Sort gives null
            // from ?. and so sorts ascending, like blank, "name" and "name asc".
            source = !(parameter.Sort?.ToLower() == "name desc") ? source.OrderBy(o => o.Value.ShortDescription) : source.OrderByDescending(o => o.Value.ShortDescription);
            // The sorted keys are copied to a list and wrapped as an in-memory queryable, so
            // ApplyPaging works on objects rather than a database query.
            IQueryable<Guid> categoryIds = source.Select(o => o.Key).ToList<Guid>().AsQueryable<Guid>();
            // A single requested category is never paged.
            if (!parameter.CategoryId.HasValue)
            {
                categoryIds = this.ApplyPaging(unitOfWork, parameter, result, categoryIds);
            }

            // This order is what ExecuteBrandCategoryQuery later restores after loading.
            result.CategoryIds = categoryIds.ToList<Guid>();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
