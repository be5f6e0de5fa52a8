/*
 * Defines the product indexing steps: one gathers the products that can be indexed and another
 * maps product properties. Each step takes a parameter object and returns a result object, under
 * the singleton-lifetime marker.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Index.Pipelines
{
    public interface ISearchProductIndexerPipeline : ISingletonLifetime
    {
        GetSearchIndexableProductsResult GetSearchIndexableProducts(GetSearchIndexableProductsParameter parameter);

        MapSearchProductPropertyResult MapSearchProductProperty(MapSearchProductPropertyParameter parameter);
    }
}
