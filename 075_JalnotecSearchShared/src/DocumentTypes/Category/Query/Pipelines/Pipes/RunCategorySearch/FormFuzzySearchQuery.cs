/*
 * Adds a fuzzy multi-match query for the criteria over the category search fields, but only when
 * fuzzy search is enabled.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model.QueryDsl;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Build the fuzzy search query.
    /// </summary>
    public sealed class FormFuzzySearchQuery : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1200;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // Relies on FuzzySearchSettings from GetSettings and CategorySearchFields from
            // GetQueryFields. When fuzzy search is disabled, only the two main queries reach
            // CombineQueries.
            if (result.FuzzySearchSettings.Enabled)
            {
                result.AllQueries.Add(result.SearchQueryBuilder.MakeMultiMatchFuzzyQuery(typeof(Jalnotec.Data.Entities.Category), parameter.Criteria, result.CategorySearchFields));
            }

            return result;
        }
    }
}
