/*
 * Merges every non-null query in result.AllFilters into one AND query in CombinedFilter. If
 * nothing remains, CombinedFilter is set to null.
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

    public sealed class CombineFilters : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order
        {
            get
            {
                return 800;
            }
        }

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // A null AllFilters is treated like an empty list. For example, [f1, null, f2] becomes
            // [f1, f2].
            var filters = result.AllFilters?.Where(o => o is object).ToList() ?? new System.Collections.Generic.List<SearchQuery>();

            // The null for an empty list is then passed into MakeBooleanQueryFilter by
            // ApplyQueryAndFilter.
            result.CombinedFilter = filters.Count > 0 ? result.SearchQueryBuilder.MakeBooleanQuery(filters, Operation.And) : null;

            return result;
        }
    }
}
