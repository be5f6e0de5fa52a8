/*
 * First pipe of the product facet search pipeline, at Order 100: it stores the index type,
 * Elasticsearch client, query builder and facet processor on the result.
 * RunSharedProductFacetSearch, at Order 200, forwards all four to the shared facet search, so they
 * must be set before it runs.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query;

    public sealed class InitializeElasticsearchSearchProperties : IPipe<RunElasticsearchProductFacetSearchParameter, RunElasticsearchProductFacetSearchResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        #region Constructors and Destructors

        public InitializeElasticsearchSearchProperties(IElasticsearchIndex elasticsearchIndex, IElasticsearchQueryBuilder elasticsearchQueryBuilder, IProductSearchFacetProcessor productSearchFacetProcessor)
        {
            this.elasticsearchIndex = elasticsearchIndex;
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
            this.productSearchFacetProcessor = productSearchFacetProcessor;
        }

        #endregion             

        #region Public Methods and Operators

        public int Order => 100;

        public RunElasticsearchProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunElasticsearchProductFacetSearchParameter parameter, RunElasticsearchProductFacetSearchResult result)
        {
            // The result's SearchClient and SearchQueryBuilder are typed as the general
            // ISearchClient and ISearchQueryBuilder, so the Elasticsearch client and builder are
            // held through those interfaces.
            result.IndexType = typeof(ElasticsearchProduct);
            result.SearchClient = this.elasticsearchIndex.Client;
            result.SearchQueryBuilder = this.elasticsearchQueryBuilder;
            // The facet processor comes from the constructor like the other services. Each call
            // writes the same injected instances onto whatever result it is given.
            result.ProductSearchFacetProcessor = productSearchFacetProcessor;
            return result;
        }

        #endregion

        #region Fields

        private IElasticsearchIndex elasticsearchIndex;

        private IElasticsearchQueryBuilder elasticsearchQueryBuilder;

        private IProductSearchFacetProcessor productSearchFacetProcessor;

        #endregion
    }
}
