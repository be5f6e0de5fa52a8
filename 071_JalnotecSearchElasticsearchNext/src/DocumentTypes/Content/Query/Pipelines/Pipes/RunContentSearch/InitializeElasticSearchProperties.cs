/*
 * First content-search pipe. It copies the injected index client, query builder and content mapper
 * onto the shared result, so that later pipes can build the query, run it and map the hits without
 * holding these dependencies themselves.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Results;

    public sealed class InitializeElasticSearchProperties : IPipe<RunElasticsearchContentSearchParameter, RunElasticsearchContentSearchResult>
    {
        private readonly IElasticsearchIndex elasticsearchIndex;
        private readonly IElasticsearchQueryBuilder elasticsearchQueryBuilder;
        private readonly IElasticsearchContentMapper elasticsearchContentMapper;

        public InitializeElasticSearchProperties(IElasticsearchIndex elasticsearchIndex, IElasticsearchQueryBuilder elasticsearchQueryBuilder, IElasticsearchContentMapper elasticsearchContentMapper)
        {
            this.elasticsearchIndex = elasticsearchIndex;
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
            this.elasticsearchContentMapper = elasticsearchContentMapper;
        }

        /// <summary>
        /// Pipes that read SearchClient, SearchQueryBuilder or SearchContentMapper from the result
        /// rely on this value of 100 to place this pipe ahead of them.
        /// </summary>
        public int Order => 100;

        public RunElasticsearchContentSearchResult Execute(Jalnotec.Core.Interfaces.Data.IUnitOfWork unitOfWork, RunElasticsearchContentSearchParameter parameter, RunElasticsearchContentSearchResult result)
        {
            // IndexType records that hits are stored as ElasticsearchContent. Only the result is
            // written here; unitOfWork and parameter are not read.
            result.IndexType = typeof(ElasticsearchContent);
            result.SearchClient = this.elasticsearchIndex.Client;
            result.SearchQueryBuilder = this.elasticsearchQueryBuilder;
            result.SearchContentMapper = this.elasticsearchContentMapper;

            return result;
        }
    }
}
