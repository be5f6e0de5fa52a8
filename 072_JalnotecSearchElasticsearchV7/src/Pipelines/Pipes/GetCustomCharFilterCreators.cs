/*
 * A pipeline step that puts all injected custom char filter creators on the result as the
 * fixed-size array received. It runs at Order 600, the highest of the pipes shown, and only
 * assigns CustomCharFilterCreators, leaving the other properties as earlier pipes set them.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchV7.CharFilters;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchV7.Pipelines.Pipes
{
	public sealed class GetCustomCharFilterCreators : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
	{
		private readonly ICustomCharFilterCreator[] _customCharFilters;

		public GetCustomCharFilterCreators(ICustomCharFilterCreator[] customCharFilters)
		{
			_customCharFilters = customCharFilters;
		}

		public int Order => 600;

		public ConfigureIndexSettingsResult Execute(
			IUnitOfWork unitOfWork,
			ConfigureIndexSettingsParameter parameter,
			ConfigureIndexSettingsResult result)
		{
			result.CustomCharFilterCreators = _customCharFilters;
			return result;
		}
	}
}
