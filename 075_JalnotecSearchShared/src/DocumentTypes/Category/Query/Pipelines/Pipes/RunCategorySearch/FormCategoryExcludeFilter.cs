/*
 * Turns DisallowedCategories, filled by FormCategoryExcludeList, into a filter clause on the
 * categoryId field, added to AllFilters.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Form the category exclude filter.
    /// </summary>
    public sealed class FormCategoryExcludeFilter : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 600;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // An empty list adds no clause at all, so every category stays eligible.
            if (result.DisallowedCategories.Any())
            {
                result.AllFilters.Add(result.SearchQueryBuilder.MakeFieldMultivalueQuery("CategoryId".ToCamelCase(), result.DisallowedCategories, true));
            }

            return result;
        }
    }
}
