/*
 * First pipe of the product filter pipeline, at Order 100: it puts the injected Elasticsearch
 * query builder on the result. FormSharedProductFilter, at Order 200, reads the builder from there
 * to build the shared filter parameter.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class InitializeElasticsearchSearchProperties : IPipe<FormElasticsearchProductFilterParameter, FormElasticsearchProductFilterResult>, IMultiInstanceDependency, IDependency, IExtension
    {
        #region Constructors and Destructors

        public InitializeElasticsearchSearchProperties(IElasticsearchQueryBuilder elasticsearchQueryBuilder)
        {
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
        }

        #endregion

        #region Public Methods and Operators

        public int Order => 100;

        public FormElasticsearchProductFilterResult Execute(IUnitOfWork unitOfWork, FormElasticsearchProductFilterParameter parameter, FormElasticsearchProductFilterResult result)
        {
            // The builder is stored through the result's ISearchQueryBuilder property. Every call
            // hands out the same injected instance, held in a field that only the constructor
            // sets.
            result.SearchQueryBuilder = this.elasticsearchQueryBuilder;
            return result;
        }

        #endregion

        #region Fields

        private IElasticsearchQueryBuilder elasticsearchQueryBuilder;

        #endregion
    }
}
