/*
 * Exposes the index-settings pipeline as a single call. ConfigureIndexSettings passes its
 * parameter and a new, empty ConfigureIndexSettingsResult to the pipe assembly factory, and the
 * pipes in this document each fill their own properties of that result.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.Pipelines
{
    public sealed class IndexBuilderPipeline : IIndexBuilderPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public IndexBuilderPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public ConfigureIndexSettingsResult ConfigureIndexSettings(ConfigureIndexSettingsParameter parameter)
        {
            // A new result is built on every call, so nothing carries over from one run to the
            // next.
            return this.pipeAssemblyFactory.ExecutePipeline<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>(parameter, new ConfigureIndexSettingsResult());
        }
    }
}
