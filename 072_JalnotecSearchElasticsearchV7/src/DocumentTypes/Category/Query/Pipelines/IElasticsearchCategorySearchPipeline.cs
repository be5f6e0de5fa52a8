/*
 * Pipeline contract for running a category search. It takes a single parameter object and returns
 * a single result object.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Query.Pipelines
{
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Query.Pipelines.Parameters;
	using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Query.Pipelines.Results;

	public interface IElasticsearchCategorySearchPipeline : ISingletonLifetime, IDependency
	{
		RunElasticsearchCategorySearchResult RunCategorySearch(RunElasticsearchCategorySearchParameter parameter);
	}
}
