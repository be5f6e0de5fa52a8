/*
 * Product indexing pipeline contract with three steps: a preparation step ahead of retrieving
 * indexable products, creation of each Elasticsearch product document, and mapping of product
 * properties. Each step passes a parameter object in and gets a result object back.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Index.Pipelines
{
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Index.Pipelines.Parameters;
	using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Index.Pipelines.Results;
	using Jalnotec.Search.ElasticsearchV7.Pipelines;

	public interface IProductIndexerPipeline : ISingletonLifetime, IDependency
	{
		PrepareToRetrieveIndexableProductsResult PrepareToRetrieveIndexableProducts(PrepareToRetrieveIndexableProductsParameter parameter);

		CreateElasticsearchProductResult CreateElasticsearchProduct(CreateElasticsearchProductParameter parameter);

		MapElasticSearchProductPropertyResult MapElasticSearchProductProperty(MapElasticSearchProductPropertyParameter parameter);
	}
}
