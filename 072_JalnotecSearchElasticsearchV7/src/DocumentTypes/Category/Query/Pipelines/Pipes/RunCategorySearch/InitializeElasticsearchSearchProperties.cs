/*
 * The first step of the Elasticsearch category search pipeline. It copies the document type, the
 * index client, the query builder and the category mapper onto the shared result object. It does
 * nothing else with the parameter or the unit of work.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    public sealed class InitializeElasticsearchSearchProperties : IPipe<RunElasticsearchCategorySearchParameter, RunElasticsearchCategorySearchResult>
    {
        private IElasticsearchIndex elasticsearchIndex;
        private IElasticsearchQueryBuilder elasticsearchQueryBuilder;
        private IElasticsearchCategoryMapper elasticsearchCategoryMapper;

        public InitializeElasticsearchSearchProperties(
            IElasticsearchIndex elasticsearchIndex, 
            IElasticsearchQueryBuilder elasticsearchQueryBuilder,
            IElasticsearchCategoryMapper elasticsearchCategoryMapper)
        {
            this.elasticsearchIndex = elasticsearchIndex;
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
            this.elasticsearchCategoryMapper = elasticsearchCategoryMapper;
        }

        /// <summary>
        /// RunSharedCategorySearch reads the four fields set here, so this pipe must run before it.
        /// Its Order of 100 is lower than that pipe's 200.
        /// </summary>
        public int Order => 100;

        public RunElasticsearchCategorySearchResult Execute(
            IUnitOfWork unitOfWork,
            RunElasticsearchCategorySearchParameter parameter,
            RunElasticsearchCategorySearchResult result)
        {
            // These values are stored on the result rather than on the parameter, which is how
            // later pipes in this pipeline receive them.
            result.IndexType = typeof(ElasticsearchCategory);
            result.SearchClient = this.elasticsearchIndex.Client;
            result.SearchQueryBuilder = this.elasticsearchQueryBuilder;
            result.SearchCategoryMapper = this.elasticsearchCategoryMapper;

            return result;
        }
    }
}
