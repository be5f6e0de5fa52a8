/*
 * First step of the form-product-filter pipeline: stores the injected Elasticsearch query builder
 * on the result so that FormSharedProductFilter can pass it to the shared filter logic.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class InitializeElasticsearchSearchProperties : IPipe<FormElasticsearchProductFilterParameter, FormElasticsearchProductFilterResult>
    {
        private readonly IElasticsearchQueryBuilder elasticsearchQueryBuilder;

        public InitializeElasticsearchSearchProperties(IElasticsearchQueryBuilder elasticsearchQueryBuilder)
        {
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
        }

        /// <summary>
        /// Order 100 is below FormSharedProductFilter's 200. That pipe reads
        /// result.SearchQueryBuilder, which this pipe fills in.
        /// </summary>
        public int Order => 100;

        public FormElasticsearchProductFilterResult Execute(IUnitOfWork unitOfWork, FormElasticsearchProductFilterParameter parameter, FormElasticsearchProductFilterResult result)
        {
            result.SearchQueryBuilder = this.elasticsearchQueryBuilder;

            return result;
        }
    }
}
