/*
 * Configures search index settings as one pipeline step from a parameter object to a result
 * object, under the singleton-lifetime marker.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared.Field.Pipelines.Parameters;
using Jalnotec.Search.Shared.Field.Pipelines.Results;

namespace Jalnotec.Search.Shared.Field.Pipelines
{
    public interface ISearchIndexBuilderPipeline : ISingletonLifetime
    {
        ConfigureIndexSettingsResult ConfigureIndexSettings(ConfigureIndexSettingsParameter parameter);
    }
}
