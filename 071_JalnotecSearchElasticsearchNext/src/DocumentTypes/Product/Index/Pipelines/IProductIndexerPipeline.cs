/*
 * Pipeline contract for product indexing with three steps: preparing to retrieve indexable
 * products, creating an Elasticsearch product document, and mapping product properties. Each step
 * takes its own parameter object and returns its own result object. ISingletonLifetime marks one
 * shared instance.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines
{
    public interface IProductIndexerPipeline : ISingletonLifetime, IDependency
    {
        PrepareToRetrieveIndexableProductsResult PrepareToRetrieveIndexableProducts(
            PrepareToRetrieveIndexableProductsParameter parameter);

        CreateElasticsearchProductResult CreateElasticsearchProduct(
            CreateElasticsearchProductParameter parameter);

        MapElasticSearchProductPropertyResult MapElasticSearchProductProperty(
            MapElasticSearchProductPropertyParameter parameter);
    }
}
