/*
 * Empty result type that marks configure-index-settings pipeline output.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class ConfigureIndexSettingsResult : PipeResultBase
    {
    }
}
