/*
 * A pipeline step that hands every injected custom token filter creator to the result. The
 * creators shown here are the stemmer, stop and synonym filters, each exposing a Name and a Create
 * method. Their Create methods are not called by this step; it only stores the array.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Results;
using Jalnotec.Search.ElasticsearchV7.TokenFilters;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchV7.Pipelines.Pipes
{
	public sealed class GetCustomTokenFilterCreators : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
	{
		private readonly ICustomTokenFilterCreator[] _customTokenFilters;

		public GetCustomTokenFilterCreators(ICustomTokenFilterCreator[] customTokenFilters)
		{
			_customTokenFilters = customTokenFilters;
		}

		public int Order => 300;

		public ConfigureIndexSettingsResult Execute(
			IUnitOfWork unitOfWork,
			ConfigureIndexSettingsParameter parameter,
			ConfigureIndexSettingsResult result)
		{
			result.CustomTokenFilterCreators = _customTokenFilters;
			return result;
		}
	}
}
