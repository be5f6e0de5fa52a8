/*
 * Exposes the product search pipelines as typed methods. Each method passes its parameter object
 * and a newly created result object of the matching type to the pipe assembly factory. It returns
 * whatever result the factory's pipeline run hands back. The class holds only the factory
 * reference and keeps no state between calls.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines
{
    public sealed class ProductSearchPipeline : IProductSearchPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public ProductSearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public FormProductFilterResult FormProductFilter(FormProductFilterParameter parameter)
        {
            // A new result object is created on every call, so one call's output never carries
            // over into the next; the other five methods follow the same pattern with their own
            // parameter and result types.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new FormProductFilterResult());
        }

        public FormRestrictionGroupFilterResult FormRestrictionGroupFilter(FormRestrictionGroupFilterParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new FormRestrictionGroupFilterResult());
        }

        public FormChildProductsRestrictionGroupFilterResult FormChildProductsRestrictionGroupFilter(FormChildProductsRestrictionGroupFilterParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new FormChildProductsRestrictionGroupFilterResult());
        }

        public RunProductSearchResult RunProductSearch(RunProductSearchParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunProductSearchResult());
        }

        public RunBrandSearchResult RunBrandSearch(RunBrandSearchParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunBrandSearchResult());
        }

        public RunProductFacetSearchResult RunProductFacetSearch(RunProductFacetSearchParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunProductFacetSearchResult());
        }
    }
}
