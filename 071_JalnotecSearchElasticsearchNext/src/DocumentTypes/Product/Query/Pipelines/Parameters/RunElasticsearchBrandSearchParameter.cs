/*
 * Holds the inputs of the Elasticsearch brand search, all set by the constructor.
 * RunSharedBrandSearch copies each one unchanged into the shared brand-search parameter, along
 * with the index type, client and query builder that the initialization pipe stored on the result.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class RunElasticsearchBrandSearchParameter : PipeParameterBase
    {
        public RunElasticsearchBrandSearchParameter(ISiteContext siteContext, string criteria, int maximumNumber, bool productLinesEnabled)
        {
            this.SiteContext = siteContext;
            this.Criteria = criteria;
            this.MaximumNumber = maximumNumber;
            this.ProductLinesEnabled = productLinesEnabled;
        }

        public ISiteContext SiteContext { get; set; }

        public string Criteria { get; set; }

        public int MaximumNumber { get; set; }

        public bool ProductLinesEnabled { get; set; }
    }
}
