/*
 * Merges the show-only filter and the collected sub-filters into one OR query and saves it as the
 * restriction group filter.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search.Enums;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class CombineFilters : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        public int Order => 1200;

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // With neither a show-only filter nor any sub-filter there is nothing to combine, and
            // RestrictionGroupFilter keeps whatever it already held.
            if (result.ShowOnlySubFilter is null && !result.SubFilters.Any())
            {
                return result;
            }

            // FormShowOnlySubFilter also adds the show-only filter to SubFilters, so show-only ids
            // {A, B} with no other sub-filter give Or(showOnly, Bool(showOnly)). The null check
            // drops ShowOnlySubFilter when it was never set.
            var filters = new[]
                          {
                              result.ShowOnlySubFilter,
                              parameter.SearchQueryBuilder.MakeBooleanQuery(result.SubFilters)
                          }.Where(o => o is not null)
                           .ToList();

            result.RestrictionGroupFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(filters, Operation.Or);

            return result;
        }
    }
}
