/*
 * Joins every non-null entry that the filter pipes put in AllFilters into one AND query, stored as
 * CombinedFilter. Its Order, 1400, is the highest of these pipes, and it needs the other pipes to
 * have added their filters to AllFilters first.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class CombineFilters : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 1400;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            var filters = result.AllFilters.Where(o => o != null).ToList();
            // With no filters, CombinedFilter becomes null rather than an empty boolean query, so
            // a search with no restrictions carries no combined filter at all.
            result.CombinedFilter = filters.Count > 0 ? parameter.SearchQueryBuilder.MakeBooleanQuery(filters, Operation.And) : null;

            return result;
        }
    }
}
