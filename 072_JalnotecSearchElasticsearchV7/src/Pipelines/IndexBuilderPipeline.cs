/*
 * Runs the index-settings pipeline. The factory is handed a fresh ConfigureIndexSettingsResult,
 * and the pipes registered for this parameter/result pair fill it in. The caller gets back
 * whatever result the pipeline returns, with its creators, visitors and mapping types.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchV7.Pipelines
{
	public sealed class IndexBuilderPipeline : IIndexBuilderPipeline, ISingletonLifetime
	{
		private readonly IPipeAssemblyFactory _pipeAssemblyFactory;

		public IndexBuilderPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
		{
			_pipeAssemblyFactory = pipeAssemblyFactory;
		}

		/// <summary>
		/// Every call starts from a new result object, so no values carry over between index
		/// builds.
		/// </summary>
		public ConfigureIndexSettingsResult ConfigureIndexSettings(
			ConfigureIndexSettingsParameter parameter) =>
			_pipeAssemblyFactory
				.ExecutePipeline<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>(parameter, new ConfigureIndexSettingsResult());
	}
}
