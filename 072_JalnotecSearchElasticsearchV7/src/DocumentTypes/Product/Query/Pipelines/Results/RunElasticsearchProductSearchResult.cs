/*
 * Carries the product search pipeline's state: the Elasticsearch objects and two index-setting
 * flags filled in by the Order 100 pipe, and the product results stored by the Order 200 pipe.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results
{
    using System;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query;

    public class RunElasticsearchProductSearchResult : PipeResultBase
    {
        #region Public Properties

        public Type IndexType { get; set; }

        public bool EnableNgram { get; set; }

        public bool EnableProductNumberTiebreaker { get; set; }

        public IElasticsearchClient SearchClient { get; set; }

        public IElasticsearchQueryBuilder SearchQueryBuilder { get; set; }

        public IElasticsearchProductMapper SearchProductMapper { get; set; }

        /// <summary>
        /// Null until RunSharedProductSearch stores the shared search's result.
        /// </summary>
        public ProductSearchResult ProductSearchResult { get; set; }

        public IProductSearchFacetProcessor ProductSearchFacetProcessor { get; set; }

        #endregion
    }
}
