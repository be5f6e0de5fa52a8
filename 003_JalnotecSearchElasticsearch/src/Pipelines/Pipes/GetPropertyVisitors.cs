/*
 * Pipe that places the injected product and category property visitors on the index-settings
 * result. Both visitors arrive through the constructor and are handed over unchanged on each run.
 * The only state it keeps is those two references, and every result it fills gets the same visitor
 * objects.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Index;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index;
using Jalnotec.Search.Elasticsearch.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.Pipelines.Pipes
{
    public sealed class GetPropertyVisitors : IPipe<ConfigureIndexSettingsParameter, ConfigureIndexSettingsResult>, IMultiInstanceDependency
    {
        /// <summary>
        /// Set once in the constructor and never reassigned, so each result this pipe fills shares
        /// these same visitor instances.
        /// </summary>
        private readonly IElasticSearchProductPropertyVisitor elasticSearchProductPropertyVisitor;
        private readonly IElasticSearchCategoryPropertyVisitor elasticSearchCategoryPropertyVisitor;

        public GetPropertyVisitors(IElasticSearchProductPropertyVisitor elasticSearchProductPropertyVisitor, IElasticSearchCategoryPropertyVisitor elasticSearchCategoryPropertyVisitor)
        {
            this.elasticSearchProductPropertyVisitor = elasticSearchProductPropertyVisitor;
            this.elasticSearchCategoryPropertyVisitor = elasticSearchCategoryPropertyVisitor;
        }

        /// <summary>
        /// Order 100 is the lowest among the pipes shown. This pipe sets only the two visitor
        /// properties, so its ranking does not interfere with the creator or mapping-type pipes.
        /// </summary>
        public int Order => 100;

        public ConfigureIndexSettingsResult Execute(IUnitOfWork unitOfWork, ConfigureIndexSettingsParameter parameter, ConfigureIndexSettingsResult result)
        {
            // Both visitor properties are overwritten on every run, even if the result already had
            // values for them.
            result.ElasticSearchCategoryPropertyVisitor = this.elasticSearchCategoryPropertyVisitor;
            result.ElasticSearchProductPropertyVisitor = this.elasticSearchProductPropertyVisitor;

            return result;
        }
    }
}
