/*
 * Carries the inputs of the form-product-filter pipeline. The constructor requires the site
 * context and search parameter; the query builder and the two filter flags are set afterwards.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class FormElasticsearchProductFilterParameter : PipeParameterBase
    {
        public FormElasticsearchProductFilterParameter(ISiteContext siteContext, ProductSearchParameter productSearchParameter)
        {
            this.SiteContext = siteContext;
            this.ProductSearchParameter = productSearchParameter;
        }

        public ISiteContext SiteContext { get; set; }

        public ProductSearchParameter ProductSearchParameter { get; set; }

        public IElasticsearchQueryBuilder ElasticsearchQueryBuilder { get; set; }

        public bool IncludeProductsWithoutCategory { get; set; }
        
        /// <summary>
        /// Defaults to true, so the restriction-group filter is requested unless a caller turns it
        /// off. FormSharedProductFilter passes it on to the shared pipeline.
        /// </summary>
        public bool FormRestrictionGroupFilter { get; set; } = true;
    }
}
