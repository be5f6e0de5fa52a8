/*
 * Builds the default visibility filter, which matches child products whose default visibility is
 * empty or equals the Visible enum name. When the website has no restriction groups, this filter
 * becomes the whole restriction group filter and ExitPipeline is set.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using static Jalnotec.Data.Entities.Product;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormChildProductsRestrictionGroupFilter
{
	public sealed class GetDefaultVisibilityFilter : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
	{
		public int Order => 200;

		public FormChildProductsRestrictionGroupFilterResult Execute(
			IUnitOfWork unitOfWork,
			FormChildProductsRestrictionGroupFilterParameter parameter,
			FormChildProductsRestrictionGroupFilterResult result)
		{
			// Always assigned, whatever the website groups, because FormShowSubFilter reads it
			// later.
			result.DefaultVisibilityFilter = parameter.SearchQueryBuilder.MakeFieldMultivalueQuery(
				$"{"ChildProducts".ToCamelCase()}.{"DefaultVisibility".ToCamelCase()}",
				new[] {
						string.Empty,
						ProductDefaultVisibility.Visible.ToString()
					},
				false
			);

			// When website groups exist, the pipe returns without setting RestrictionGroupFilter
			// or ExitPipeline.
			if (parameter.WebsiteRestrictionGroups.Any())
			{
				return result;
			}

			result.RestrictionGroupFilter = result.DefaultVisibilityFilter;
			result.ExitPipeline = true;

			return result;
		}
	}
}
