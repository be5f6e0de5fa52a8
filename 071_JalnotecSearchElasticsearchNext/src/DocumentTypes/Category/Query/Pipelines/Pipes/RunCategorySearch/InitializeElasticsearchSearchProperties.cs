/*
 * Fills the category search result with the Elasticsearch pieces that the shared search needs: the
 * category document type, the index's client, the query builder and the category mapper.
 * RunSharedCategorySearch, with Order 200, later copies these values into the shared search
 * parameter. Neither the unit of work nor the incoming parameter is read here.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    public sealed class InitializeElasticsearchSearchProperties : IPipe<RunElasticsearchCategorySearchParameter, RunElasticsearchCategorySearchResult>
    {
        private readonly IElasticsearchIndex elasticsearchIndex;
        private readonly IElasticsearchQueryBuilder elasticsearchQueryBuilder;
        private readonly IElasticsearchCategoryMapper elasticsearchCategoryMapper;

        public InitializeElasticsearchSearchProperties(IElasticsearchIndex elasticsearchIndex, IElasticsearchQueryBuilder elasticsearchQueryBuilder, IElasticsearchCategoryMapper elasticsearchCategoryMapper)
        {
            this.elasticsearchIndex = elasticsearchIndex;
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
            this.elasticsearchCategoryMapper = elasticsearchCategoryMapper;
        }

        /// <summary>
        /// This step must come before RunSharedCategorySearch (Order 200), which reads every value
        /// set below.
        /// </summary>
        public int Order => 100;

        /// <summary>
        /// Changes the result it receives and returns that same instance.
        /// </summary>
        public RunElasticsearchCategorySearchResult Execute(IUnitOfWork unitOfWork, RunElasticsearchCategorySearchParameter parameter, RunElasticsearchCategorySearchResult result)
        {
            result.IndexType = typeof(ElasticsearchCategory);
            result.SearchClient = this.elasticsearchIndex.Client;
            result.SearchQueryBuilder = this.elasticsearchQueryBuilder;
            result.SearchCategoryMapper = this.elasticsearchCategoryMapper;

            return result;
        }
    }
}
