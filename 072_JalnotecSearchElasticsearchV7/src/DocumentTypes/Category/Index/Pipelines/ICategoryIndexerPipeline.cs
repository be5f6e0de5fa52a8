/*
 * Pipeline contract for category indexing. One step creates the Elasticsearch category document,
 * and another maps a category property onto it. Each step takes a parameter object and returns a
 * result object.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index.Pipelines
{
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index.Pipelines.Parameters;
	using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index.Pipelines.Results;
	using Jalnotec.Search.ElasticsearchV7.Pipelines;

	public interface ICategoryIndexerPipeline : ISingletonLifetime, IDependency
	{
		CreateElasticsearchCategoryResult CreateElasticsearchCategory(CreateElasticsearchCategoryParameter parameter);

		MapElasticSearchCategoryPropertyResult MapElasticSearchCategoryProperty(MapElasticSearchCategoryPropertyParameter parameter);
	}
}
