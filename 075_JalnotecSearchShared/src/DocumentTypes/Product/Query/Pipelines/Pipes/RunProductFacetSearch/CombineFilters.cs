/*
 * Merges the brand and product-line filters with the form's combined product filter into the
 * single CombinedFilter used by the facet aggregation.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    using DocumentTypes.Product.Query.Pipelines.Parameters;
    using DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class CombineFilters : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        public int Order => 500;

        public RunProductFacetSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductFacetSearchParameter parameter,
            RunProductFacetSearchResult result)
        {
            // With filters present, the form filter is appended to the AllFilters list itself and
            // everything is ANDed, so two brand filters plus the form filter become an AND of
            // three. With none, the form filter is used as is.
            if (result.AllFilters != null && result.AllFilters.Count > 0)
            {
                result.AllFilters.Add(result.FormProductFilterResult.CombinedFilter);
                result.CombinedFilter = result.SearchQueryBuilder.MakeBooleanQuery(result.AllFilters, Operation.And);
            }
            else
            {
                result.CombinedFilter = result.FormProductFilterResult.CombinedFilter;
            }

            return result;
        }
    }
}
