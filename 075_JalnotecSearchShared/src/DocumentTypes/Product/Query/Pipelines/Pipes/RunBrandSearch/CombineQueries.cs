/*
 * ORs together the non-null queries in result.AllQueries, which are the exact, prefix and fuzzy
 * queries added by FormQuery at Order 500. The result goes in CombinedQuery, so a brand matching
 * any one of them qualifies.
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

    public sealed class CombineQueries : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order
        {
            get
            {
                return 600;
            }
        }

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // Unlike CombineFilters, this does not check AllQueries itself for null. Only null
            // entries are removed.
            var queries = result.AllQueries.Where(o => o is object).ToList();
            result.CombinedQuery = result.SearchQueryBuilder.MakeBooleanQuery(queries, Operation.Or);

            return result;
        }
    }
}
