/*
 * Pipeline contract for running a content search. It takes a single parameter object and returns a
 * single result object.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Content.Query.Pipelines
{
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Content.Query.Pipelines.Parameters;
	using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Content.Query.Pipelines.Results;

	public interface IElasticsearchContentSearchPipeline : ISingletonLifetime, IDependency
	{
		RunElasticsearchContentSearchResult RunContentSearch(RunElasticsearchContentSearchParameter parameter);
	}
}
