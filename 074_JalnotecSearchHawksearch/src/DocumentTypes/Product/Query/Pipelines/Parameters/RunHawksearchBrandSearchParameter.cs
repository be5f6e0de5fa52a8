/*
 * Input for a brand search: the site context, the search criteria, a maximum number and whether
 * product lines are enabled. The constructor sets all four, and they stay writable afterwards.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters
{
    public class RunHawksearchBrandSearchParameter : PipeParameterBase
    {
        public RunHawksearchBrandSearchParameter(ISiteContext siteContext, string criteria, int maximumNumber, bool productLinesEnabled)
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
