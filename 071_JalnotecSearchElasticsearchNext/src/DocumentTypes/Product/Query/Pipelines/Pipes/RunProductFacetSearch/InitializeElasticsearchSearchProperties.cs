/*
 * Prepares the product facet search by storing the product document type, the injected index's
 * client and the injected query builder on the result. RunSharedProductFacetSearch reads them at
 * Order 200. The result declares these as ISearchClient and ISearchQueryBuilder, not as the
 * Elasticsearch interfaces used by the brand and product search results.
 */
using System.Web.Compilation;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.AppSettings;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    public sealed class InitializeElasticsearchSearchProperties : IPipe<RunElasticsearchProductFacetSearchParameter, RunElasticsearchProductFacetSearchResult>
    {
        private readonly IElasticsearchIndex elasticsearchIndex;
        private readonly IElasticsearchQueryBuilder elasticsearchQueryBuilder;

        public InitializeElasticsearchSearchProperties(
            IElasticsearchIndex elasticsearchIndex,
            IElasticsearchQueryBuilder elasticsearchQueryBuilder)
        {
            this.elasticsearchIndex = elasticsearchIndex;
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
        }

        public int Order => 100;

        public RunElasticsearchProductFacetSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunElasticsearchProductFacetSearchParameter parameter,
            RunElasticsearchProductFacetSearchResult result)
        {
            // These three assignments match the brand-search initialization pipe; only the
            // declared types of the receiving result properties differ.
            result.IndexType = typeof(ElasticsearchProduct);
            result.SearchClient = this.elasticsearchIndex.Client;
            result.SearchQueryBuilder = this.elasticsearchQueryBuilder;

            return result;
        }
    }
}
