/*
 * Pipeline contract with a single step that configures index settings from a parameter object.
 * ISingletonLifetime marks it as one shared instance.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.Pipelines
{
    public interface IIndexBuilderPipeline : ISingletonLifetime, IDependency
    {
        ConfigureIndexSettingsResult ConfigureIndexSettings(
            ConfigureIndexSettingsParameter parameter);
    }
}
