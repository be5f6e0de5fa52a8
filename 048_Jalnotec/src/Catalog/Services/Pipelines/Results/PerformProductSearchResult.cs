/*
 * Result for PerformProductSearch, wrapping a ProductSearchResult that starts null.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class PerformProductSearchResult : PipeResultBase
    {
        public ProductSearchResult ProductSearchResult { get; set; }
    }
}
