/*
 * Pairs the site context with the facet search criteria for a product facet search run; both come
 * in through the constructor, and the settable properties let either be replaced after
 * construction.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class RunProductFacetSearchParameter : PipeParameterBase
    {
        public RunProductFacetSearchParameter(ISiteContext siteContext, ProductFacetSearchParameter productFacetSearchParameter)
        {
            SiteContext = siteContext;
            ProductFacetSearchParameter = productFacetSearchParameter;
        }

        public ISiteContext SiteContext { get; set; }

        public ProductFacetSearchParameter ProductFacetSearchParameter { get; set; }
    }
}
