/*
 * Prepares the product-search result with everything the shared product search needs from
 * Hawksearch. This covers the product index type, the n-gram flag from the index settings, the
 * index's client, the query builder and the product mapper. Its Order of 100 places it before the
 * pipe at 200, which reads each of these off the result and forwards them to the shared pipeline.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Hawksearch.SystemSettings;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class InitializeHawksearchSearchProperties : IPipe<RunHawksearchProductSearchParameter, RunHawksearchProductSearchResult>
    {
        private readonly IHawksearchIndex hawksearchIndex;
        private readonly IHawksearchQueryBuilder hawksearchQueryBuilder;
        private readonly IHawksearchProductMapper hawksearchProductMapper;
        /// <summary>
        /// Index settings supply EnableNgram, which is read fresh on every Execute call.
        /// </summary>
        private readonly HawksearchSearchIndexSettings searchIndexSettings;

        public InitializeHawksearchSearchProperties(
            IHawksearchIndex hawksearchIndex,
            IHawksearchQueryBuilder hawksearchQueryBuilder,
            IHawksearchProductMapper hawksearchProductMapper,
            HawksearchSearchIndexSettings searchIndexSettings)
        {
            this.hawksearchIndex = hawksearchIndex;
            this.hawksearchQueryBuilder = hawksearchQueryBuilder;
            this.hawksearchProductMapper = hawksearchProductMapper;
            this.searchIndexSettings = searchIndexSettings;
        }

        public int Order => 100;

        public RunHawksearchProductSearchResult Execute(IUnitOfWork unitOfWork, RunHawksearchProductSearchParameter parameter, RunHawksearchProductSearchResult result)
        {
            result.IndexType = typeof(HawksearchProduct);
            // The flag is copied from settings onto the result so the shared search receives it as
            // a parameter.
            result.EnableNgram = this.searchIndexSettings.EnableNgram;
            result.SearchClient = this.hawksearchIndex.Client;
            result.SearchQueryBuilder = this.hawksearchQueryBuilder;
            // The mapper placed here is the one later used to turn each search hit into a product
            // DTO.
            result.SearchProductMapper = this.hawksearchProductMapper;

            return result;
        }
    }
}
