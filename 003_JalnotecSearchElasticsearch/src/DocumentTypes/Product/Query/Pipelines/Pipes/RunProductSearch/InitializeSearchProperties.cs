/*
 * Copies the services injected through the constructor onto the pipeline result so that later
 * pipes can reach them through the result alone. Its Order of 200 is lower than that of every
 * other pipe here. Those pipes read PhraseSuggestConfiguration, ElasticsearchIndex and
 * ProductSearchFacetProcessor from the result, so they depend on this step having run first.
 */
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Search.Shared.Boosting;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class InitializeSearchProperties : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// The services are assigned only in the constructor and handed on unchanged.
        /// </summary>
        private IBoostHelper _boostHelper;
        private IElasticsearchIndex _elasticsearchIndex;
        private IElasticsearchQueryBuilder _elasticsearchQueryBuilder;
        private IPhraseSuggestConfiguration _phraseSuggestConfiguration;
        private IProductSearchFacetProcessor _productSearchFacetProcessor;

        /// <summary>
        /// A null argument is stored as is. It only fails when a later pipe dereferences the
        /// matching result property.
        /// </summary>
        public InitializeSearchProperties(
            IBoostHelper boostHelper,
            IElasticsearchIndex elasticsearchIndex,
            IElasticsearchQueryBuilder elasticsearchQueryBuilder,
            IPhraseSuggestConfiguration phraseSuggestConfiguration,
            IProductSearchFacetProcessor productSearchFacetProcessor)
        {
            _boostHelper = boostHelper;
            _elasticsearchIndex = elasticsearchIndex;
            _elasticsearchQueryBuilder = elasticsearchQueryBuilder;
            _phraseSuggestConfiguration = phraseSuggestConfiguration;
            _productSearchFacetProcessor = productSearchFacetProcessor;
        }

        /// <summary>
        /// Position within the pipe run order
        /// </summary>
        public int Order => 200;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // The same instances are assigned on every execution, replacing any values already on
            // the result.
            result.BoostHelper = _boostHelper;
            result.ElasticsearchIndex = _elasticsearchIndex;
            result.ElasticsearchQueryBuilder = _elasticsearchQueryBuilder;
            result.PhraseSuggestConfiguration = _phraseSuggestConfiguration;
            result.ProductSearchFacetProcessor = _productSearchFacetProcessor;

            return result;
        }
    }
}
