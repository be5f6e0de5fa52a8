/*
 * Reads the category search boosts from the boost helper and keeps those that are queryable and
 * whose query starts with the helper's field prefix. The prefix is stripped from the kept names,
 * which are stored as CategorySearchFields for the main and fuzzy query pipes.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Shared.Boosting;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Get the query fields.
    /// </summary>
    public sealed class GetQueryFields : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        private readonly IBoostHelper _boostHelper;

        public GetQueryFields(IBoostHelper boostHelper)
        {
            _boostHelper = boostHelper;
        }

        public int Order => 300;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            result.CategorySearchFields = GetQueryableFields();

            return result;
        }

        /// <summary>
        /// The prefix test ignores case, and the prefix is cut off by its length. For prefix "f_",
        /// the query "F_name" yields "name", while a queryable boost without the prefix is skipped
        /// entirely.
        /// </summary>
        public List<string> GetQueryableFields()
        {
            var fieldPrefix = _boostHelper.GetFieldPrefix();

            return _boostHelper.GetSearchBoosts(nameof(Category))
                .Where(o => o.IsQueryable && o.Query.StartsWithIgnoreCase(fieldPrefix)).Select(o => o.Query.Substring(fieldPrefix.Length)).ToList();
        }
    }
}
