/*
 * Builds the final brand SearchDescriptor. It ANDs the combined query from CombineQueries with the
 * combined filter from CombineFilters. It then wraps that in a function score query that
 * multiplies each hit's score by the value of its Boost field.
 */
#nullable disable
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search.Enums;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.Shared.Model;
    using Jalnotec.Search.Shared.Model.Functions;

    public sealed class ApplyQueryAndFilter : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order
        {
            get
            {
                return 900;
            }
        }

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // Null entries are dropped before the AND, so a null CombinedQuery or filter wrapper
            // does not end up inside it.
            var queries = new[]
            {
                result.CombinedQuery,
                result.SearchQueryBuilder.MakeBooleanQueryFilter(result.CombinedFilter),
            }.Where(o => o is object).ToList();

            var combinedQueryAndFilter = result.SearchQueryBuilder.MakeBooleanQuery(queries, Operation.And);

            // The WithQuery lambda ignores its argument. It returns the function score query over
            // combinedQueryAndFilter, which is captured as it stood at this point.
            result.SearchDescriptor = new SearchDescriptor<ISearchProductObject>()
                .WithQuery(aa =>
                    result.SearchQueryBuilder.MakeFunctionScoreQuery(
                        combinedQueryAndFilter,
                        new ISearchScoreFunction[] { new FieldValueFactorFunction { Field = "Boost" } }.ToList(),
                        FunctionBoostMode.Multiply));

            return result;
        }
    }
}
