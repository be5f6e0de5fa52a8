/*
 * Declares the pipeline steps for indexing products: a preparation step for retrieval, retrieval
 * of indexable products, building an Elasticsearch product document, and mapping one property onto
 * it. Each step takes one dedicated parameter object and returns one result object, so steps can
 * gain inputs or outputs without signature changes.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines
{
    public interface IProductIndexerPipeline : ISingletonLifetime, IDependency
    {
        PrepareToRetrieveIndexableProductsResult PrepareToRetrieveIndexableProducts(PrepareToRetrieveIndexableProductsParameter parameter);

        GetIndexableProductsResult GetIndexableProducts(GetIndexableProductsParameter parameter);

        CreateElasticsearchProductResult CreateElasticsearchProduct(CreateElasticsearchProductParameter parameter);

        MapElasticSearchProductPropertyResult MapElasticSearchProductProperty(MapElasticSearchProductPropertyParameter parameter);
    }
}
