/*
 * Pipe that copies the injected tokenizer creators into the index-settings result as
 * CustomTokenizerCreators.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.Pipelines.Results;
using Jalnotec.Search.Elasticsearch.Tokenizers;

namespace Jalnotec.Search.Elasticsearch.Pipelines.Pipes
{
    public sealed class GetCustomTokenizerCreators : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
    {
        private readonly ICustomTokenizerCreator[] customTokenizerCreators;

        public GetCustomTokenizerCreators(ICustomTokenizerCreator[] customTokenizerCreators)
        {
            this.customTokenizerCreators = customTokenizerCreators;
        }

        /// <summary>
        /// Order 400 is the second highest of the pipes shown, above the token filter pipe (300)
        /// and below GetIndexMappingTypes (500).
        /// </summary>
        public int Order => 400;

        public ConfigureIndexSettingsResult Execute(IUnitOfWork unitOfWork, ConfigureIndexSettingsParameter parameter, ConfigureIndexSettingsResult result)
        {
            // The stored array is handed over as is on every call. Calling Add on the resulting
            // ICollection throws NotSupportedException, so later code must replace the whole
            // collection instead.
            result.CustomTokenizerCreators = this.customTokenizerCreators;

            return result;
        }
    }
}
