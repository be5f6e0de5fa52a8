/*
 * Carries no data of its own; it only types the index-settings pipeline's input.
 */
namespace Jalnotec.Search.Elasticsearch.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class ConfigureIndexSettingsParameter : PipeParameterBase
    {
    }
}
