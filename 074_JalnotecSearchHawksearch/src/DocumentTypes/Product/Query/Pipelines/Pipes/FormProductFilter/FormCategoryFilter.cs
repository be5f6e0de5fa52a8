/*
 * Adds a category filter when the search request names a category, and otherwise leaves the result
 * unchanged. The field depends on the request. With blank search text and IncludeSubcategories
 * off, the category id is matched against CategoryIds. Otherwise it is matched against
 * CategoryTree, so a text search or a subcategory request matches on the category tree field.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using System;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Hawksearch")]
    [DependencyOrder(500)]
    public sealed class FormCategoryFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order { get; } = 400;

        public FormProductFilterResult Execute(
            IUnitOfWork unitOfWork,
            FormProductFilterParameter parameter,
            FormProductFilterResult result)
        {
            Guid? categoryId = parameter.ProductSearchParameter.CategoryId;

            if (!categoryId.HasValue)
            {
                return result;
            }

            string field = parameter.ProductSearchParameter.SearchCriteria.IsBlank() && !parameter.ProductSearchParameter.IncludeSubcategories
                ? "CategoryIds".ToCamelCase()
                : "CategoryTree".ToCamelCase();

            // The GUID is passed in Guid.ToString() form, which is lowercase, with no case change.
            result.CategoryFilter = parameter.SearchQueryBuilder.MakeFieldQuery(field, categoryId.Value.ToString(),
                FieldMatch.All);

            result.AllFilters.Add(result.CategoryFilter);
            return result;
        }
    }
}
