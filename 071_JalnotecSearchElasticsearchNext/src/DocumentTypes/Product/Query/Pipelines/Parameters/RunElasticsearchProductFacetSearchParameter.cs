/*
 * Holds the site context and facet search parameter for the Elasticsearch product facet search.
 * RunSharedProductFacetSearch forwards both to the shared pipeline, together with the index type,
 * client and query builder held on the result.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class RunElasticsearchProductFacetSearchParameter : PipeParameterBase
    {
        public RunElasticsearchProductFacetSearchParameter(
            ISiteContext siteContext,
            ProductFacetSearchParameter productFacetSearchParameter)
        {
            this.SiteContext = siteContext;
            this.ProductFacetSearchParameter = productFacetSearchParameter;
        }

        public ISiteContext SiteContext { get; set; }

        public ProductFacetSearchParameter ProductFacetSearchParameter { get; set; }
    }
}
