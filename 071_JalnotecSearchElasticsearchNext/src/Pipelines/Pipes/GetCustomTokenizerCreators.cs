/*
 * Puts every injected custom tokenizer creator into the configure-index-settings result, replacing
 * any earlier value. The unit of work and the parameter are unused. Order 400 follows the token
 * filter pipe at 300.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Results;
using Jalnotec.Search.ElasticsearchNext.Tokenizers;

namespace Jalnotec.Search.ElasticsearchNext.Pipelines.Pipes
{
	public sealed class GetCustomTokenizerCreators : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
	{
		private readonly ICustomTokenizerCreator[] customTokenizerCreators;

		public GetCustomTokenizerCreators(ICustomTokenizerCreator[] customTokenizerCreators) => this.customTokenizerCreators = customTokenizerCreators;

		public int Order => 400;

		public ConfigureIndexSettingsResult Execute(
			IUnitOfWork unitOfWork,
			ConfigureIndexSettingsParameter parameter,
			ConfigureIndexSettingsResult result)
		{
			// The array is shared with this pipe instead of being copied, and Add or Remove
			// through the collection throws because arrays are fixed-size.
			result.CustomTokenizerCreators = customTokenizerCreators;
			return result;
		}
	}
}
