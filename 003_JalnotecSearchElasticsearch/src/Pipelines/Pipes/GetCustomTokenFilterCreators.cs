/*
 * Pipe that copies the injected token filter creators into the index-settings result as
 * CustomTokenFilterCreators.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.Pipelines.Results;
using Jalnotec.Search.Elasticsearch.TokenFilters;

namespace Jalnotec.Search.Elasticsearch.Pipelines.Pipes
{
    public sealed class GetCustomTokenFilterCreators : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
    {
        private readonly ICustomTokenFilterCreator[] customTokenFilters;

        public GetCustomTokenFilterCreators(ICustomTokenFilterCreator[] customTokenFilters)
        {
            this.customTokenFilters = customTokenFilters;
        }

        /// <summary>
        /// Order 300 falls after the analyzer pipe (200) and before the tokenizer pipe (400). No
        /// other pipe shown writes this property, so the ranking does not affect its value.
        /// </summary>
        public int Order => 300;

        public ConfigureIndexSettingsResult Execute(IUnitOfWork unitOfWork, ConfigureIndexSettingsParameter parameter, ConfigureIndexSettingsResult result)
        {
            // Every run receives the same array reference. Because it is an array, treat the
            // collection as fixed-size and replace it rather than adding to it.
            result.CustomTokenFilterCreators = this.customTokenFilters;

            return result;
        }
    }
}
