/*
 * Limits results to one category when CategoryId is set, matching the id as a prefix of a category
 * field and adding the query to AllFilters; a null CategoryId adds nothing.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormCategoryFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 400;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var categoryId = parameter.ProductSearchParameter.CategoryId;
            if (categoryId == null)
            {
                return result;
            }

            // The Categories field is used only when the search criteria are blank and
            // IncludeSubcategories is false; any search text, or IncludeSubcategories set to true,
            // switches the match to the CategoryTree field.
            var filteringOnParents = parameter.ProductSearchParameter.SearchCriteria.IsBlank() && !parameter.ProductSearchParameter.IncludeSubcategories;
            var filterField = (filteringOnParents ? "Categories" : "CategoryTree").ToCamelCase();
            // The id starts each value: "categories" holds the id, the website's id and the name.
            result.CategoryFilter = parameter.SearchQueryBuilder.MakeFieldQuery(filterField, categoryId.Value.ToString(), FieldMatch.StartsWith);
            result.AllFilters.Add(result.CategoryFilter);

            return result;
        }
    }
}
