/*
 * Holds the state passed between the product-search pipes. The initializing pipe sets the index
 * type, the n-gram flag, the client, the query builder and the mapper. The shared-search pipe
 * reads these, including the tiebreaker flag, and then stores ProductSearchResult.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using System;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunHawksearchProductSearchResult : PipeResultBase
    {
        public ProductSearchResult ProductSearchResult { get; set; }
        public Type IndexType { get; set; }
        public bool EnableNgram { get; set; }
        public bool EnableProductNumberTiebreaker { get; set; }
        public IHawksearchClient SearchClient { get; set; }
        public IHawksearchQueryBuilder SearchQueryBuilder { get; set; }
        public IHawksearchProductMapper SearchProductMapper { get; set; }
    }
}
