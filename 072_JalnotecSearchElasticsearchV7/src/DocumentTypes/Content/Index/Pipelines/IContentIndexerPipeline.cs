/*
 * Pipeline contract for content indexing, with one step that builds an Elasticsearch content
 * document from a parameter object.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Content.Index.Pipelines
{
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Content.Index.Pipelines.Parameters;
	using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Content.Index.Pipelines.Results;

	public interface IContentIndexerPipeline : ISingletonLifetime, IDependency
	{
		CreateElasticsearchContentResult CreateElasticsearchContent(CreateElasticsearchContentParameter parameter);
	}
}
