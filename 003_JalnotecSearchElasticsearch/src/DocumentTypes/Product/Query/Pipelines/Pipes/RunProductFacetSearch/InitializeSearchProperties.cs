/*
 * Copies four injected services and settings onto the facet search result, so that the later facet
 * pipes can reach them through the result. With Order 100 it is the lowest of the facet pipes
 * shown. FormProductFilter, FormQuery and the three hit processors read ElasticsearchQueryBuilder
 * or ProductSearchFacetProcessor from the result, so they depend on this pipe running first.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    [DependencyName(nameof(InitializeSearchProperties))]
    public sealed class InitializeSearchProperties : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        private readonly IElasticsearchIndex elasticsearchIndex;
        private readonly IElasticsearchQueryBuilder elasticsearchQueryBuilder;
        private readonly IProductSearchFacetProcessor productSearchFacetProcessor;
        private readonly SearchGeneralSettings searchGeneralSettings;

        public InitializeSearchProperties(
            IElasticsearchIndex elasticsearchIndex, 
            IElasticsearchQueryBuilder elasticsearchQueryBuilder,
            IProductSearchFacetProcessor productSearchFacetProcessor,
            SearchGeneralSettings searchGeneralSettings)
        {
            this.elasticsearchIndex = elasticsearchIndex;
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
            this.productSearchFacetProcessor = productSearchFacetProcessor;
            this.searchGeneralSettings = searchGeneralSettings;
        }

        /// <summary>
        /// Keep this below every pipe that reads these result properties; a pipe ordered lower that
        /// reads them would run before they are assigned.
        /// </summary>
        public int Order => 100;

        /// <summary>
        /// Each call assigns the same injected instances to the four result properties and returns
        /// the same result object it was given.
        /// </summary>
        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            result.ElasticsearchIndex = elasticsearchIndex;
            result.ElasticsearchQueryBuilder = elasticsearchQueryBuilder;
            result.ProductSearchFacetProcessor = productSearchFacetProcessor;
            result.SearchGeneralSettings = searchGeneralSettings;

            return result;
        }
    }
}
