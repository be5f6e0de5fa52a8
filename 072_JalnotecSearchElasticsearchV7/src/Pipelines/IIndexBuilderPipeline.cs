/*
 * Pipeline contract for index creation, with one step that configures index settings from a
 * parameter object and returns a result.
 */
namespace Jalnotec.Search.ElasticsearchV7.Pipelines
{
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Search.ElasticsearchV7.Pipelines.Parameters;
	using Jalnotec.Search.ElasticsearchV7.Pipelines.Results;

	public interface IIndexBuilderPipeline : ISingletonLifetime, IDependency
	{
		ConfigureIndexSettingsResult ConfigureIndexSettings(ConfigureIndexSettingsParameter parameter);
	}
}
