/*
 * Input for a product facet search, pairing the site context with the shared
 * ProductFacetSearchParameter. The constructor sets both, and they stay writable.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class RunHawksearchProductFacetSearchParameter : PipeParameterBase
    {
        public RunHawksearchProductFacetSearchParameter(ISiteContext siteContext, ProductFacetSearchParameter productFacetSearchParameter)
        {
            this.SiteContext = siteContext;
            this.ProductFacetSearchParameter = productFacetSearchParameter;

        }

        public ISiteContext SiteContext { get; set; }

        public ProductFacetSearchParameter ProductFacetSearchParameter { get; set; }
    }
}
