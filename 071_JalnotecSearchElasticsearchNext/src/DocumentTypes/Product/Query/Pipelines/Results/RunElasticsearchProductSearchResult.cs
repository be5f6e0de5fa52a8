/*
 * Carries the product search pipeline's state. The initialization pipe sets the index type, the
 * two switches, the client, the query builder and the mapper; RunSharedProductSearch reads them
 * and stores ProductSearchResult.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunElasticsearchProductSearchResult : PipeResultBase
    {
        public Type IndexType { get; set; }

        public bool EnableNgram { get; set; }

        public bool EnableProductNumberTiebreaker { get; set; }

        public IElasticsearchClient SearchClient { get; set; }

        public IElasticsearchQueryBuilder SearchQueryBuilder { get; set; }

        public IElasticsearchProductMapper SearchProductMapper { get; set; }

        public ProductSearchResult ProductSearchResult { get; set; }
    }
}
