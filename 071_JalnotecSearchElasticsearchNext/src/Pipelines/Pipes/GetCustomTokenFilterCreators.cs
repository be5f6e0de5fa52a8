/*
 * Puts every injected custom token filter creator into the configure-index-settings result,
 * replacing any earlier value. The unit of work and the parameter are unused. Order 300 sits
 * between the analyzer pipe at 200 and the tokenizer pipe at 400.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Results;
using Jalnotec.Search.ElasticsearchNext.TokenFilters;

namespace Jalnotec.Search.ElasticsearchNext.Pipelines.Pipes
{
	public sealed class GetCustomTokenFilterCreators : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
	{
		private readonly ICustomTokenFilterCreator[] customTokenFilterCreators;

		public GetCustomTokenFilterCreators(ICustomTokenFilterCreator[] customTokenFilters) => customTokenFilterCreators = customTokenFilters;

		public int Order => 300;

		public ConfigureIndexSettingsResult Execute(
			IUnitOfWork unitOfWork,
			ConfigureIndexSettingsParameter parameter,
			ConfigureIndexSettingsResult result)
		{
			// The array is shared, not copied, and as a fixed-size collection it rejects Add.
			result.CustomTokenFilterCreators = customTokenFilterCreators;
			return result;
		}
	}
}
