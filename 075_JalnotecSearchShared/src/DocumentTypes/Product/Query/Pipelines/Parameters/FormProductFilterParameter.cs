/*
 * Carries the inputs for the product filter pipes, which read the allowed product ids and the
 * attribute value ids from the product search request.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters
{
	public class FormProductFilterParameter : PipeParameterBase
	{
		public FormProductFilterParameter(ISiteContext siteContext, ProductSearchParameter productSearchParameter)
		{
			SiteContext = siteContext;
			ProductSearchParameter = productSearchParameter;
			// Defaults to true. IncludeProductsWithoutCategory keeps the bool default of false.
			FormRestrictionGroupFilter = true;
		}

		public ISiteContext SiteContext { get; set; }

		public ProductSearchParameter ProductSearchParameter { get; set; }

		/// <summary>
		/// The constructor does not set this, so it must be assigned before any pipe calls it to
		/// build a query.
		/// </summary>
		public ISearchQueryBuilder SearchQueryBuilder { get; set; }

		public bool FormRestrictionGroupFilter { get; set; }

		public bool IncludeProductsWithoutCategory { get; set; }
	}
}
