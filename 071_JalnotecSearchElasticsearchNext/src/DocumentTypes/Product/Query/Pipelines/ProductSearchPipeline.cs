/*
 * Exposes four search operations (forming the product filter, product search, brand search and
 * product facet search) and routes each one to the injected pipe assembly factory. Each call hands
 * the factory the caller's parameter together with a new, empty result object of the matching
 * type, and returns whatever the factory gives back. The factory is the only state held.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class ProductSearchPipeline : IProductSearchPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public ProductSearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public FormElasticsearchProductFilterResult FormProductFilter(FormElasticsearchProductFilterParameter parameter)
        {
            // A fresh result object is built on every call, so separate calls never share one
            // result instance.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new FormElasticsearchProductFilterResult());
        }

        public RunElasticsearchProductSearchResult RunProductSearch(RunElasticsearchProductSearchParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunElasticsearchProductSearchResult());
        }

        public RunElasticsearchBrandSearchResult RunBrandSearch(RunElasticsearchBrandSearchParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunElasticsearchBrandSearchResult());
        }

        public RunElasticsearchProductFacetSearchResult RunProductFacetSearch(
            RunElasticsearchProductFacetSearchParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunElasticsearchProductFacetSearchResult());
        }
    }
}
