/*
 * Gives typed entry points to two product indexing pipelines and hands each call to the pipe
 * assembly factory. Every call builds a fresh result object and passes it in with the parameter,
 * then returns what the factory gives back. The factory is stored once in the constructor. Because
 * the service is registered as a singleton, that factory is the only state it holds across calls.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines
{
    public sealed class SearchProductIndexerPipeline : ISearchProductIndexerPipeline, ISingletonLifetime, IDependency
    {
        private IPipeAssemblyFactory pipeAssemblyFactory;

        public SearchProductIndexerPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public GetSearchIndexableProductsResult GetSearchIndexableProducts(GetSearchIndexableProductsParameter parameter)
        {
            // A new result is created for each call, so nothing carries over between runs. Its SQL
            // strings start empty.
            return pipeAssemblyFactory.ExecutePipeline(parameter, new GetSearchIndexableProductsResult());
        }

        public MapSearchProductPropertyResult MapSearchProductProperty(MapSearchProductPropertyParameter parameter)
        {
            // The returned Field can be null when no mapping pipe acted on the property.
            return pipeAssemblyFactory.ExecutePipeline(parameter, new MapSearchProductPropertyResult());
        }
    }
}
