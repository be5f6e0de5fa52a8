/*
 * Builds the hide sub-filter from one query per hidden restriction group id on the child products'
 * restriction group field. It joins these with AND and appends the result to SubFilters for
 * CombineFilters.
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
	public sealed class FormHideSubFilter : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
	{
		public int Order => 500;

		public FormChildProductsRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormChildProductsRestrictionGroupFilterParameter parameter, FormChildProductsRestrictionGroupFilterResult result)
		{
			// An empty hide set leaves HideSubFilter unset and adds nothing to SubFilters.
			if (!parameter.HideRestrictionGroupIds.Any())
			{
				return result;
			}

			var filters = new List<SearchQuery>();

			foreach (var hideRestrictionGroupId in parameter.HideRestrictionGroupIds)
			{
				// Each id is matched as Guid.ToString text with FieldMatch.Like plus an extra true
				// argument that the show pipe does not pass. The field path joins the camel-cased
				// collection and field names with a dot.
				filters.Add(
					parameter.SearchQueryBuilder.MakeFieldQuery(
						$"{"ChildProducts".ToCamelCase()}.{"RestrictionGroups".ToCamelCase()}",
						hideRestrictionGroupId.ToString(),
						FieldMatch.Like,
						true
					)
				);
			}

			result.HideSubFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(filters, Operation.AND);
			result.SubFilters.Add(result.HideSubFilter);

			return result;
		}
	}
}
