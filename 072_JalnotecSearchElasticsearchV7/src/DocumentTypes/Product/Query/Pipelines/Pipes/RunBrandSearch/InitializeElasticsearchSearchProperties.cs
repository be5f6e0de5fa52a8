/*
 * First pipe of the brand search pipeline, at Order 100: it fills the result with the
 * Elasticsearch index type, client and query builder. RunSharedBrandSearch, at Order 200, reads
 * these three values from the result and passes them to the shared brand search, so this pipe has
 * to run before it.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class InitializeElasticsearchSearchProperties : IPipe<RunElasticsearchBrandSearchParameter, RunElasticsearchBrandSearchResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        #region Constructors and Destructors

        public InitializeElasticsearchSearchProperties(IElasticsearchIndex elasticsearchIndex, IElasticsearchQueryBuilder elasticsearchQueryBuilder)
        {
            this.elasticsearchIndex = elasticsearchIndex;
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
        }

        #endregion             

        #region Public Methods and Operators

        public int Order => 100;

        public RunElasticsearchBrandSearchResult Execute(IUnitOfWork unitOfWork, RunElasticsearchBrandSearchParameter parameter, RunElasticsearchBrandSearchResult result)
        {
            // The document type is fixed to ElasticsearchProduct. The client is read from the
            // injected index on each call rather than kept in a field of its own.
            result.IndexType = typeof(ElasticsearchProduct);
            result.SearchClient = this.elasticsearchIndex.Client;
            result.SearchQueryBuilder = this.elasticsearchQueryBuilder;
            return result;
        }

        #endregion

        #region Fields

        private IElasticsearchIndex elasticsearchIndex;

        private IElasticsearchQueryBuilder elasticsearchQueryBuilder;

        #endregion
    }
}
