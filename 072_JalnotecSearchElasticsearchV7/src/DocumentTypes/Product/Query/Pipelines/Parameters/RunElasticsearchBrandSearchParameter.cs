/*
 * Input for the brand search pipeline, holding the site context, search criteria, result limit and
 * product-lines flag. The constructor sets all four values, and RunSharedBrandSearch passes them
 * in that order, ahead of the Elasticsearch objects that the first pipe puts on the result.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Pipelines;

    public class RunElasticsearchBrandSearchParameter : PipeParameterBase
    {
        #region Constructors and Destructors

        public RunElasticsearchBrandSearchParameter(ISiteContext siteContext, string criteria, int maximumNumber, bool productLinesEnabled)
        {
            this.SiteContext = siteContext;
            this.Criteria = criteria;
            this.MaximumNumber = maximumNumber;
            this.ProductLinesEnabled = productLinesEnabled;
        }

        #endregion

        #region Public Properties

        public ISiteContext SiteContext { get; set; }

        public string Criteria { get; set; }

        public int MaximumNumber { get; set; }

        public bool ProductLinesEnabled { get; set; }

        #endregion
    }
}
