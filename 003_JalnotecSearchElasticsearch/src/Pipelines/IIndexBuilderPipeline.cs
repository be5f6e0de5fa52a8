/*
 * Declares a single pipeline step that configures index settings, taking its inputs in one
 * parameter object and returning one result object.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Elasticsearch.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.Pipelines
{
    public interface IIndexBuilderPipeline : ISingletonLifetime, IDependency
    {
        ConfigureIndexSettingsResult ConfigureIndexSettings(ConfigureIndexSettingsParameter parameter);
    }
}
