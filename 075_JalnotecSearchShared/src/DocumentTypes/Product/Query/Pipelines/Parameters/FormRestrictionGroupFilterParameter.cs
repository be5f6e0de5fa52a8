/*
 * Carries the site context and query builder into the restriction group filter pipeline; the
 * constructor sets both, and both remain settable properties.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters
{
	public class FormRestrictionGroupFilterParameter : PipeParameterBase
	{
		public FormRestrictionGroupFilterParameter(ISiteContext siteContext, ISearchQueryBuilder searchQueryBuilder)
		{
			SiteContext = siteContext;
			SearchQueryBuilder = searchQueryBuilder;
		}

		public ISiteContext SiteContext { get; set; }

		public ISearchQueryBuilder SearchQueryBuilder { get; set; }
	}
}
