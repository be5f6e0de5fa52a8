/*
 * Bundles what a brand search run needs: the site context, the criteria text, a maximum number,
 * whether product lines are enabled, the index type, and the search client and query builder used
 * to issue the query. The constructor fills every property, and none has a default of its own.
 */
using System;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters
{
	public class RunBrandSearchParameter : PipeParameterBase
	{
		public RunBrandSearchParameter(ISiteContext siteContext, string criteria, int maximumNumber, bool productLinesEnabled, Type indexType, ISearchClient searchClient, ISearchQueryBuilder searchQueryBuilder)
		{
			SiteContext = siteContext;
			Criteria = criteria;
			MaximumNumber = maximumNumber;
			ProductLinesEnabled = productLinesEnabled;
			IndexType = indexType;
			SearchClient = searchClient;
			SearchQueryBuilder = searchQueryBuilder;
		}

		public ISiteContext SiteContext { get; set; }

		public string Criteria { get; set; }

		public int MaximumNumber { get; set; }

		public bool ProductLinesEnabled { get; set; }

		public Type IndexType { get; set; }

		public ISearchClient SearchClient { get; set; }
		public ISearchQueryBuilder SearchQueryBuilder { get; set; }
	}
}
