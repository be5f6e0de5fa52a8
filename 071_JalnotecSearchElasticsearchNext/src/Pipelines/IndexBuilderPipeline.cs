/*
 * Runs the configure-index-settings pipeline as a singleton. Each call starts from a new, empty
 * result and hands it with the parameter to the pipe assembly factory. The factory passes it
 * through the registered pipes and returns the filled result.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.Pipelines
{
	public sealed class IndexBuilderPipeline : IIndexBuilderPipeline, ISingletonLifetime
	{
		private readonly IPipeAssemblyFactory pipeAssemblyFactory;

		public IndexBuilderPipeline(IPipeAssemblyFactory pipeAssemblyFactory) => this.pipeAssemblyFactory = pipeAssemblyFactory;

		public ConfigureIndexSettingsResult ConfigureIndexSettings(ConfigureIndexSettingsParameter parameter)
		{
			return pipeAssemblyFactory.ExecutePipeline(parameter, new ConfigureIndexSettingsResult());
		}
	}
}
