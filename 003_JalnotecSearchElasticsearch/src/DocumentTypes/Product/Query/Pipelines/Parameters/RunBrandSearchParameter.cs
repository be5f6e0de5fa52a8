/*
 * Holds the inputs for a brand search: the site context, the search criteria text, a maximum
 * number and a flag for whether product lines are enabled. All four come in through the
 * constructor and are exposed as settable properties.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class RunBrandSearchParameter : PipeParameterBase
    {
        public RunBrandSearchParameter(ISiteContext siteContext, string criteria, int maximumNumber, bool productLinesEnabled)
        {
            SiteContext = siteContext;
            Criteria = criteria;
            MaximumNumber = maximumNumber;
            ProductLinesEnabled = productLinesEnabled;
        }

        public ISiteContext SiteContext { get; set; }

        public string Criteria { get; set; }

        public int MaximumNumber { get; set; }

        public bool ProductLinesEnabled { get; set; }
    }
}
