/*
 * Hands four injected services to the brand-search pipeline by copying them onto the shared
 * RunBrandSearchResult. The later brand-search pipes read them back from the result rather than
 * taking their own dependencies: PerformSearch (Order 1000) uses ElasticsearchIndex and
 * SearchGeneralSettings. Its Order of 100 is below the 1000, 1100 and 1200 of the search and
 * processing pipes in this folder.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;
using Jalnotec.Search.Shared.Boosting;
using ElasticsearchQueryContainerDescriptor = Nest.QueryContainerDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;
using ElasticsearchAggregationContainerDescriptor = Nest.AggregationContainerDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;
using ElasticsearchSearchDescriptor = Nest.SearchDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class InitializeSearchProperties : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        /// <summary>
        /// Supplied once through the constructor and never reassigned, so every Execute call passes
        /// the same instances on.
        /// </summary>
        private readonly IBoostHelper boostHelper;
        private readonly IElasticsearchIndex elasticsearchIndex;
        private readonly IElasticsearchQueryBuilder elasticsearchQueryBuilder;
        private readonly SearchGeneralSettings searchGeneralSettings;

        public InitializeSearchProperties(IBoostHelper boostHelper, IElasticsearchIndex elasticsearchIndex, IElasticsearchQueryBuilder elasticsearchQueryBuilder, SearchGeneralSettings searchGeneralSettings)
        {
            this.boostHelper = boostHelper;
            this.elasticsearchIndex = elasticsearchIndex;
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
            this.searchGeneralSettings = searchGeneralSettings;
        }

        public int Order
        {
            // The lowest Order among the brand-search pipes here, so the services are on the
            // result before PerformSearch needs them.
            get { return 100; }
        }

        /// <summary>
        /// Mutates the incoming result and returns that same object. Nothing here reads the
        /// parameter or the unit of work.
        /// </summary>
        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            result.BoostHelper = this.boostHelper;

            result.ElasticsearchIndex = this.elasticsearchIndex;

            result.ElasticsearchQueryBuilder = this.elasticsearchQueryBuilder;

            result.SearchGeneralSettings = this.searchGeneralSettings;

            return result;
        }
    }
}
