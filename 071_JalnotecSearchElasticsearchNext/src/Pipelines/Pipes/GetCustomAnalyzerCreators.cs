/*
 * Puts every injected custom analyzer creator into the configure-index-settings result, replacing
 * whatever the property held before. It ignores the unit of work and the parameter.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Results;
using Jalnotec.Search.ElasticsearchNext.Analyzers;

namespace Jalnotec.Search.ElasticsearchNext.Pipelines.Pipes
{
	public sealed class GetCustomAnalyzerCreators : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
	{
		private readonly ICustomAnalyzerCreator[] customAnalyzerCreators;

		public GetCustomAnalyzerCreators(ICustomAnalyzerCreator[] analyzers) => customAnalyzerCreators = analyzers;

		public int Order => 200;

		public ConfigureIndexSettingsResult Execute(
			IUnitOfWork unitOfWork,
			ConfigureIndexSettingsParameter parameter,
			ConfigureIndexSettingsResult result)
		{
			// The injected array is stored as the collection itself, not a copy. Because arrays
			// are fixed-size, Add on this collection throws NotSupportedException.
			result.CustomAnalyzerCreators = customAnalyzerCreators;
			return result;
		}
	}
}
