/*
 * Pipe that copies the injected analyzer creators into the index-settings result as
 * CustomAnalyzerCreators.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.Analyzers;
using Jalnotec.Search.Elasticsearch.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.Pipelines.Pipes
{
    public sealed class GetCustomAnalyzerCreators : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
    {
        private readonly ICustomAnalyzerCreator[] analyzers;

        public GetCustomAnalyzerCreators(ICustomAnalyzerCreator[] analyzers)
        {
            this.analyzers = analyzers;
        }

        /// <summary>
        /// Order 200 sits between GetPropertyVisitors (100) and the token filter pipe (300). This
        /// pipe writes only its own property, so its position does not change what it contributes.
        /// </summary>
        public int Order => 200;

        public ConfigureIndexSettingsResult Execute(IUnitOfWork unitOfWork, ConfigureIndexSettingsParameter parameter, ConfigureIndexSettingsResult result)
        {
            // The same injected array is assigned on every call. The property is typed as
            // ICollection, but it holds an array, so Add or Remove on it throws
            // NotSupportedException.
            result.CustomAnalyzerCreators = this.analyzers;
            
            return result;
        }
    }
}
