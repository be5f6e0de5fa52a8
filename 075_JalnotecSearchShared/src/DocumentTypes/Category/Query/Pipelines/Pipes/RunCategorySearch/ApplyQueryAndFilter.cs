/*
 * Builds the search descriptor from the pieces earlier pipes collected: the OR query from
 * CombineQueries and the combined filter are joined with AND, then wrapped in a function-score
 * query that multiplies each hit's relevance by the value of its boost field. A brand new
 * descriptor is created here, so anything set on a previous descriptor is lost, and paging and
 * sorting must be added after this step.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model;
using Jalnotec.Search.Shared.Model.Functions;
using Jalnotec.Search.Shared.Model.QueryDsl;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Apply the query and filter.
    /// </summary>
    public sealed class ApplyQueryAndFilter : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        public int Order => 1400;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            // The filter is first turned into a query so it can sit in the same AND list as the
            // text query; a hit must satisfy both.
            var combinedQueryAndFilter = result.SearchQueryBuilder.MakeBooleanQuery(
                new List<SearchQuery>
                {
                    result.CombinedQuery,
                    result.SearchQueryBuilder.MakeBooleanQueryFilter(result.CombinedFilter)
                }, Operation.And);

            // The lambda ignores its argument. With Multiply, a hit with relevance 2.0 and a boost
            // field of 3 scores 6.0 under a plain field value factor.
            result.SearchDescriptor = new SearchDescriptor<ISearchCategoryObject>().WithQuery(aa => result.SearchQueryBuilder.MakeFunctionScoreQuery(
                combinedQueryAndFilter,
                new List<ISearchScoreFunction>() { new FieldValueFactorFunction { Field = "Boost".ToCamelCase() } },
                FunctionBoostMode.Multiply));

            return result;
        }
    }
}
