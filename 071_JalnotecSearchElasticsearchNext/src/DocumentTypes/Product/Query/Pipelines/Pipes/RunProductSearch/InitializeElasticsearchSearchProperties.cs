/*
 * Prepares the product search. It copies the n-gram and product-number tiebreaker switches from
 * the injected search index settings, then stores the product document type, the index's client,
 * the query builder and the product mapper on the result. RunSharedProductSearch, at Order 200,
 * reads all six values and forwards them to the shared product search. The settings and client are
 * read on each execution, so they reflect those objects at that moment.
 */
using System.Web.Compilation;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.AppSettings;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.ElasticsearchNext.SystemSettings;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class InitializeElasticsearchSearchProperties : IPipe<RunElasticsearchProductSearchParameter, RunElasticsearchProductSearchResult>
    {
        private readonly IElasticsearchIndex elasticsearchIndex;
        private readonly IElasticsearchQueryBuilder elasticsearchQueryBuilder;
        private readonly IElasticsearchProductMapper elasticsearchProductMapper;
        private readonly ElasticsearchSearchIndexSettings searchIndexSettings;

        public InitializeElasticsearchSearchProperties(
            IElasticsearchIndex elasticsearchIndex,
            IElasticsearchQueryBuilder elasticsearchQueryBuilder,
            IElasticsearchProductMapper elasticsearchProductMapper,
            ElasticsearchSearchIndexSettings searchIndexSettings)
        {
            this.elasticsearchIndex = elasticsearchIndex;
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
            this.elasticsearchProductMapper = elasticsearchProductMapper;
            this.searchIndexSettings = searchIndexSettings;
        }

        public int Order => 100;

        public RunElasticsearchProductSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunElasticsearchProductSearchParameter parameter,
            RunElasticsearchProductSearchResult result)
        {
            result.IndexType = typeof(ElasticsearchProduct);
            // These two flags come from the injected settings, not from the request parameter.
            result.EnableNgram = this.searchIndexSettings.EnableNgram;
            result.EnableProductNumberTiebreaker = this.searchIndexSettings.EnableProductNumberTiebreaker;
            result.SearchClient = this.elasticsearchIndex.Client;
            result.SearchQueryBuilder = this.elasticsearchQueryBuilder;
            result.SearchProductMapper = this.elasticsearchProductMapper;

            return result;
        }
    }
}
