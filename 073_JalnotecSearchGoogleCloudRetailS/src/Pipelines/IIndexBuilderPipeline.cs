/*
 * Declares a contract with one operation that takes a ConfigureIndexSettingsParameter and returns
 * a ConfigureIndexSettingsResult.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.GoogleCloudRetailSearch.Pipelines.Parameters;
using Jalnotec.Search.GoogleCloudRetailSearch.Pipelines.Results;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Pipelines
{
    public interface IIndexBuilderPipeline : ISingletonLifetime, IDependency
    {
        /// <summary>
        /// Inputs arrive only through the parameter object, and callers get outcomes only through
        /// the returned result.
        /// </summary>
        ConfigureIndexSettingsResult ConfigureIndexSettings(ConfigureIndexSettingsParameter parameter);
    }
}
