/*
 * Exposes each product-indexing stage as a single call. Each method creates a fresh, empty result
 * of the stage's type and hands it, with the parameter, to the pipe assembly factory, which runs
 * the pipes for that parameter/result pair and returns the result. The class is registered with a
 * singleton lifetime. It holds only the factory, so no state is carried between calls or stages.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines
{
    public sealed class ProductIndexerPipeline : IProductIndexerPipeline, ISingletonLifetime, IDependency
    {
        private readonly IPipeAssemblyFactory _pipeAssemblyFactory;
 
        public ProductIndexerPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            _pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public PrepareToRetrieveIndexableProductsResult PrepareToRetrieveIndexableProducts(PrepareToRetrieveIndexableProductsParameter parameter)
        {
            // A new result object per call keeps output from one run from leaking into the next,
            // even though this instance is shared.
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new PrepareToRetrieveIndexableProductsResult());
        }

        public GetIndexableProductsResult GetIndexableProducts(GetIndexableProductsParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new GetIndexableProductsResult());
        }
        
        public CreateElasticsearchProductResult CreateElasticsearchProduct(CreateElasticsearchProductParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new CreateElasticsearchProductResult());
        }
        
        public MapElasticSearchProductPropertyResult MapElasticSearchProductProperty(MapElasticSearchProductPropertyParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new MapElasticSearchProductPropertyResult());
        }
    }
}
