/*
 * Bundles what a product facet search run needs: the site context, the facet search request, the
 * index type, the search client and query builder, and the processor for the returned facets. The
 * constructor assigns all six properties, which remain settable afterwards.
 */
using System;
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters
{
	public class RunProductFacetSearchParameter : PipeParameterBase
	{
		public RunProductFacetSearchParameter(ISiteContext siteContext, ProductFacetSearchParameter productFacetSearchParameter, Type indexType, ISearchClient searchClient, ISearchQueryBuilder searchQueryBuilder, IProductSearchFacetProcessor productSearchFacetProcessor)
		{
			SiteContext = siteContext;
			ProductFacetSearchParameter = productFacetSearchParameter;
			IndexType = indexType;
			SearchClient = searchClient;
			SearchQueryBuilder = searchQueryBuilder;
			ProductSearchFacetProcessor = productSearchFacetProcessor;
		}

		public ISiteContext SiteContext { get; set; }

		public ProductFacetSearchParameter ProductFacetSearchParameter { get; set; }

		/// <summary>
		/// Passed as a System.Type value chosen at runtime rather than as a generic argument.
		/// </summary>
		public Type IndexType { get; set; }

		public ISearchClient SearchClient { get; set; }
		public ISearchQueryBuilder SearchQueryBuilder { get; set; }
		public IProductSearchFacetProcessor ProductSearchFacetProcessor { get; set; }
	}
}
