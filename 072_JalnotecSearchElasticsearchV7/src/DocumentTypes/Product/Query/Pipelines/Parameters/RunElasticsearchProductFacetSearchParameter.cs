/*
 * Input for the product facet search pipeline: it pairs the site context with the facet search
 * parameter. RunSharedProductFacetSearch hands both, unchanged, to the shared facet search along
 * with the Elasticsearch objects gathered on the result.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;

    public class RunElasticsearchProductFacetSearchParameter : PipeParameterBase
    {
        #region Constructors and Destructors

        public RunElasticsearchProductFacetSearchParameter(ISiteContext siteContext, ProductFacetSearchParameter productFacetSearchParameter)
        {
            this.SiteContext = siteContext;
            this.ProductFacetSearchParameter = productFacetSearchParameter;
        }

        #endregion

        #region Public Properties

        public ISiteContext SiteContext { get; set; }

        public ProductFacetSearchParameter ProductFacetSearchParameter { get; set; }

        #endregion
    }
}
