/*
 * Exposes the three product-indexing pipelines. Each method runs, through the pipe assembly
 * factory, the pipes registered for that parameter type. Each run starts from a new, empty result
 * object, so no state is carried between calls.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines
{
    public sealed class ProductIndexerPipeline : IProductIndexerPipeline
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public ProductIndexerPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public PrepareToRetrieveIndexableProductsResult PrepareToRetrieveIndexableProducts(PrepareToRetrieveIndexableProductsParameter parameter)
        {
            // Returns the shared preparation object that callers pass on to each
            // CreateElasticsearchProduct call.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new PrepareToRetrieveIndexableProductsResult());
        }

        public CreateElasticsearchProductResult CreateElasticsearchProduct(CreateElasticsearchProductParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateElasticsearchProductResult());
        }

        public MapElasticSearchProductPropertyResult MapElasticSearchProductProperty(MapElasticSearchProductPropertyParameter parameter)
        {
            // Runs pipes such as MapElasticSearchProductCustomProperties in order, all filling the
            // same result's Property.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new MapElasticSearchProductPropertyResult());
        }
    }
}
