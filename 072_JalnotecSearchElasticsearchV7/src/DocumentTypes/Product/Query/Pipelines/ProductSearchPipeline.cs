/*
 * Entry point for four Elasticsearch product operations: forming a filter, running a product
 * search, a brand search and a facet search. Each method hands its parameter and a freshly created
 * result object to the factory's ExecutePipeline and returns whatever that call gives back.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results;

    /// <summary>
    /// Registered as a singleton, and its only field is the injected factory. Each call builds its
    /// own result object, so calls share no result state.
    /// </summary>
    public sealed class ProductSearchPipeline : IProductSearchPipeline, ISingletonLifetime, IDependency
    {
        #region Constructors and Destructors

        public ProductSearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        #endregion

        #region Public Methods and Operators

        public FormElasticsearchProductFilterResult FormProductFilter(FormElasticsearchProductFilterParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new FormElasticsearchProductFilterResult());
        }

        public RunElasticsearchProductSearchResult RunProductSearch(RunElasticsearchProductSearchParameter parameter)
        {
            // The new result starts with every property unset, including the services and
            // ProductSearchResult that the pipes later fill in.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunElasticsearchProductSearchResult());
        }

        public RunElasticsearchBrandSearchResult RunBrandSearch(RunElasticsearchBrandSearchParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunElasticsearchBrandSearchResult());
        }

        public RunElasticsearchProductFacetSearchResult RunProductFacetSearch(RunElasticsearchProductFacetSearchParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunElasticsearchProductFacetSearchResult());
        }

        #endregion

        #region Fields

        private IPipeAssemblyFactory pipeAssemblyFactory;

        #endregion
    }
}
