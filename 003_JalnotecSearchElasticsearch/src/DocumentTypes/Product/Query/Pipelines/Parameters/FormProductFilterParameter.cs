/*
 * Holds the inputs for the product filter pipeline, whose pipes read the search criteria from
 * ProductSearchParameter and build their queries with ElasticsearchQueryBuilder.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class FormProductFilterParameter : PipeParameterBase
    {
        public FormProductFilterParameter(ISiteContext siteContext, ProductSearchParameter productSearchParameter)
        {
            SiteContext = siteContext;
            ProductSearchParameter = productSearchParameter;
            FormRestrictionGroupFilter = true;
        }

        public ISiteContext SiteContext { get; set; }

        public ProductSearchParameter ProductSearchParameter { get; set; }

        /// <summary>
        /// The constructor does not set this, yet every shown filter pipe calls it, so it must be
        /// assigned before the pipeline runs.
        /// </summary>
        public IElasticsearchQueryBuilder ElasticsearchQueryBuilder { get; set; }

        public bool FormRestrictionGroupFilter { get; set; }

        public bool IncludeProductsWithoutCategory { get; set; }
    }
}
