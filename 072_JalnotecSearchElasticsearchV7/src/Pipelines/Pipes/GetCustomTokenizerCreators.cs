/*
 * A pipeline step that copies the injected custom tokenizer creators into the result. It stores
 * the array directly, so later code sees exactly the instances the container supplied and cannot
 * add to them. At Order 400 it sits between the token filter and mapping type steps.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Results;
using Jalnotec.Search.ElasticsearchV7.Tokenizers;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchV7.Pipelines.Pipes
{
	public sealed class GetCustomTokenizerCreators : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
	{
		private readonly ICustomTokenizerCreator[] _customTokenizerCreators;

		public GetCustomTokenizerCreators(ICustomTokenizerCreator[] customTokenizerCreators)
		{
			_customTokenizerCreators = customTokenizerCreators;
		}

		public int Order => 400;

		public ConfigureIndexSettingsResult Execute(
			IUnitOfWork unitOfWork,
			ConfigureIndexSettingsParameter parameter,
			ConfigureIndexSettingsResult result)
		{
			result.CustomTokenizerCreators = _customTokenizerCreators;
			return result;
		}
	}
}
