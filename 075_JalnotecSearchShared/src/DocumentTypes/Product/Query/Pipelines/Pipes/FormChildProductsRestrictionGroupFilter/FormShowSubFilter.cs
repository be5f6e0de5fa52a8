/*
 * Builds the show sub-filter: the default visibility filter from GetDefaultVisibilityFilter, OR'd
 * with one Like query per shown restriction group id. The result is appended to SubFilters.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormChildProductsRestrictionGroupFilter
{
	public sealed class FormShowSubFilter : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
	{
		public int Order => 400;

		public FormChildProductsRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormChildProductsRestrictionGroupFilterParameter parameter, FormChildProductsRestrictionGroupFilterResult result)
		{
			// Skips only when both inputs are missing. With default visibility D and ids {X, Y}
			// the filter is OR(D, X, Y); with no ids it is OR(D).
			if (result.DefaultVisibilityFilter == null && !parameter.ShowRestrictionGroupIds.Any())
			{
				return result;
			}

			// The default visibility filter goes first in the list, ahead of the per-id queries.
			var filters = new List<SearchQuery>
			{
				result.DefaultVisibilityFilter
			};

			foreach (var showRestrictionGroupId in parameter.ShowRestrictionGroupIds)
			{
				filters.Add(
					parameter.SearchQueryBuilder.MakeFieldQuery(
						$"{"ChildProducts".ToCamelCase()}.{"RestrictionGroups".ToCamelCase()}",
						showRestrictionGroupId.ToString(),
						FieldMatch.Like
					)
				);
			}

			result.ShowSubFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(filters, Operation.OR);
			result.SubFilters.Add(result.ShowSubFilter);

			return result;
		}
	}
}
