/*
 * Merges the sub-filters from the earlier pipes into the final restriction group filter: the
 * show-only filter OR the AND of all sub-filters.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormChildProductsRestrictionGroupFilter
{
	public sealed class CombineFilters : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
	{
		public int Order => 600;

		public FormChildProductsRestrictionGroupFilterResult Execute(
			IUnitOfWork unitOfWork,
			FormChildProductsRestrictionGroupFilterParameter parameter,
			FormChildProductsRestrictionGroupFilterResult result)
		{
			// With no show-only filter and no sub-filters, RestrictionGroupFilter stays unset, so
			// the cache pipe stores nothing.
			if (result.ShowOnlySubFilter == null && !result.SubFilters.Any())
			{
				return result;
			}

			// The null check drops a missing show-only filter. FormShowOnlySubFilter also adds its
			// filter to SubFilters, so a show-only filter O with sub-filters [O, S, H] gives OR(O,
			// AND(O, S, H)).
			result.RestrictionGroupFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(
				new[]
				{
					result.ShowOnlySubFilter,
					parameter.SearchQueryBuilder.MakeBooleanQuery(
						result.SubFilters,
						Operation.AND
					)
				}.Where(o => o != null).ToList(),
				Operation.OR
			);

			return result;
		}
	}
}
