/*
 * Runs the configure-index-settings pipeline through the injected pipe assembly factory. The class
 * holds nothing but the factory, which matches its singleton lifetime marker.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.Pipelines
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.GoogleCloudRetailSearch.Pipelines.Parameters;
    using Jalnotec.Search.GoogleCloudRetailSearch.Pipelines.Results;

    public sealed class IndexBuilderPipeline : IIndexBuilderPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public IndexBuilderPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public ConfigureIndexSettingsResult ConfigureIndexSettings(ConfigureIndexSettingsParameter parameter)
        {
            // Each call starts from a new result object, so no output carries over between runs.
            return pipeAssemblyFactory.ExecutePipeline(parameter, new ConfigureIndexSettingsResult());
        }
    }
}
