/*
 * A pipeline step that copies every injected custom analyzer creator into the result. The array is
 * stored as it is, so the result's collection is fixed-size. Calling ICollection.Add on it throws.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchV7.Analyzers;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchV7.Pipelines.Pipes
{
	public sealed class GetCustomAnalyzerCreators : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
	{
		private readonly ICustomAnalyzerCreator[] _analyzers;

		public GetCustomAnalyzerCreators(ICustomAnalyzerCreator[] analyzers)
		{
			_analyzers = analyzers;
		}

		/// <summary>
		/// Among the pipes shown, each one writes a different result property, so their relative
		/// Order does not change the shown outcome.
		/// </summary>
		public int Order => 200;

		public ConfigureIndexSettingsResult Execute(
			IUnitOfWork unitOfWork,
			ConfigureIndexSettingsParameter parameter,
			ConfigureIndexSettingsResult result)
		{
			result.CustomAnalyzerCreators = _analyzers;
			return result;
		}
	}
}
