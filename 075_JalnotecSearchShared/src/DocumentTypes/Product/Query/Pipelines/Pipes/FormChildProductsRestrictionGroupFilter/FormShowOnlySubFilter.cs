/*
 * Builds the show-only sub-filter as one multivalue query that matches any of the show-only
 * restriction group ids on the child products' restriction group field.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormChildProductsRestrictionGroupFilter
{
	public sealed class FormShowOnlySubFilter : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
	{
		public int Order => 300;

		public FormChildProductsRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormChildProductsRestrictionGroupFilterParameter parameter, FormChildProductsRestrictionGroupFilterResult result)
		{
			// When the set is empty, ShowOnlySubFilter stays null and CombineFilters drops it.
			if (!parameter.ShowOnlyRestrictionGroupIds.Any())
			{
				return result;
			}

			result.ShowOnlySubFilter = parameter.SearchQueryBuilder.MakeFieldMultivalueQuery(
				$"{"ChildProducts".ToCamelCase()}.{"RestrictionGroups".ToCamelCase()}",
				parameter.ShowOnlyRestrictionGroupIds.Select(o => o.ToString()),
				false
			);

			// Stored both on ShowOnlySubFilter and in SubFilters. CombineFilters therefore uses it
			// as one OR branch and again inside the AND of the sub-filters.
			result.SubFilters.Add(result.ShowOnlySubFilter);

			return result;
		}
	}
}
