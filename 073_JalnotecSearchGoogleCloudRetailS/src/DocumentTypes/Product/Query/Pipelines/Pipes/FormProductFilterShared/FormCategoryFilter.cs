/*
 * Adds a category filter to the shared product filter when the search names a category. The
 * category is loaded for the current website together with its parent and grandparent, and their
 * names are joined into a path. The query builder on the parameter turns that path into a field
 * query on "categories". The filter is kept on its own and also appended to the list of all
 * filters.
 */
using System;
using System.Linq;

using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.GoogleCloudRetailSearch.Extensions;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilterShared
{
   [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Google Retail Search")]
    [DependencyOrder(500)]
    public sealed class FormCategoryFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 400;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var categoryId = parameter.ProductSearchParameter.CategoryId;
            // With no category id, the result is returned untouched, so neither CategoryFilter nor
            // AllFilters changes.
            if (!categoryId.HasValue)
            {
                return result;
            }

            // Only two parent levels are loaded, so the path below holds at most three names and
            // higher ancestors are left out.
            var category = unitOfWork.GetRepository<Category>().GetTableAsNoTracking()
                .Include(o => o.Parent)
                .ThenInclude(k => k.Parent)
                .FirstOrDefault(o => o.WebsiteId == SiteContext.Current.WebsiteDto.Id && o.Id == categoryId.Value);

            // The path is built from the root down: grandparent "Tools", parent "Saws" and
            // category "Hand Saws" give "Tools > Saws > Hand Saws". If no category matches the id
            // and website, the string stays null and null reaches MakeFieldQuery.
            var categoryString = category?.ShortDescription;
            if (category?.Parent != null)
            {
                categoryString = category.Parent?.ShortDescription + " > " + categoryString;
                if (category.Parent?.Parent != null)
                {
                    categoryString = category.Parent?.Parent?.ShortDescription + " > " + categoryString;
                }
            }

            // Ampersands are escaped as "&amp;" before matching the categories field.
            result.CategoryFilter = parameter.SearchQueryBuilder.MakeFieldQuery("categories", categoryString?.Replace("&", "&amp;"));


            // The same filter object is added to AllFilters, so it is combined with the other
            // filters as well as exposed as CategoryFilter.
            result.AllFilters.Add(result.CategoryFilter);

            return result;
        }
    }
}
