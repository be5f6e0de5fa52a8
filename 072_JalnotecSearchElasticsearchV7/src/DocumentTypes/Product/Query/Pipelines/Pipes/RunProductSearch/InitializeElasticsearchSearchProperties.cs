/*
 * Gathers, for each product search, the Elasticsearch services and index settings that the shared
 * search needs, and writes them onto the result object the pipeline passes along. It holds no
 * state beyond the injected services. Every call therefore writes the same instances, and the
 * settings values current at that moment, onto whichever result it is given.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.ElasticsearchV7.SystemSettings;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query;

    /// <summary>
    /// First step, at Order 100, of the product search pipeline. It supplies the Elasticsearch
    /// index type, client, query builder, mapper, n-gram and tiebreaker settings that
    /// RunSharedProductSearch forwards to the shared pipeline.
    /// </summary>
    public sealed class InitializeElasticsearchSearchProperties : IPipe<RunElasticsearchProductSearchParameter, RunElasticsearchProductSearchResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        #region Constructors and Destructors

        /// <summary>
        /// A null index or settings object makes Execute throw when it reads Client or the two
        /// flags. A null builder, mapper or processor is stored on the result and forwarded as is.
        /// </summary>
        public InitializeElasticsearchSearchProperties(
            IElasticsearchIndex elasticsearchIndex,
            IElasticsearchQueryBuilder elasticsearchQueryBuilder,
            IElasticsearchProductMapper elasticsearchProductMapper,
            ElasticsearchSearchIndexSettings searchIndexSettings,
            IProductSearchFacetProcessor productSearchFacetProcessor)
        {
            this.elasticsearchIndex = elasticsearchIndex;
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
            this.elasticsearchProductMapper = elasticsearchProductMapper;
            this.searchIndexSettings = searchIndexSettings;
            this.productSearchFacetProcessor = productSearchFacetProcessor;
        }

        #endregion      

        #region Public Methods and Operators

        public int Order =>  100;

        public RunElasticsearchProductSearchResult Execute(IUnitOfWork unitOfWork, RunElasticsearchProductSearchParameter parameter, RunElasticsearchProductSearchResult result)
        {
            result.IndexType = typeof(ElasticsearchProduct);
            // Both flags are read from the settings object at each call rather than copied in the
            // constructor, so each search sees whatever values that object returns at that moment.
            result.EnableNgram = this.searchIndexSettings.EnableNgram;
            result.EnableProductNumberTiebreaker = this.searchIndexSettings.EnableProductNumberTiebreaker;
            result.SearchClient = this.elasticsearchIndex.Client;
            result.SearchQueryBuilder = this.elasticsearchQueryBuilder;
            // Only the full product search carries a mapper; the brand and facet pipelines set
            // none on their results.
            result.SearchProductMapper = this.elasticsearchProductMapper;
            result.ProductSearchFacetProcessor = productSearchFacetProcessor;
            return result;
        }

        #endregion

        #region Fields

        private IElasticsearchIndex elasticsearchIndex;

        private IElasticsearchQueryBuilder elasticsearchQueryBuilder;

        private IElasticsearchProductMapper elasticsearchProductMapper;

        private ElasticsearchSearchIndexSettings searchIndexSettings;

        private IProductSearchFacetProcessor productSearchFacetProcessor;

        #endregion
    }
}
