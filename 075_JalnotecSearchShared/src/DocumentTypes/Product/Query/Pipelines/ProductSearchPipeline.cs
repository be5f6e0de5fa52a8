/*
 * Exposes one entry point per product search operation. Each entry point creates a new, empty
 * result object and hands it, with the caller's parameter, to the pipe assembly factory, which
 * returns the result. The parameter and result types are the only thing that distinguishes one
 * operation from another here. The class keeps no per-call state, only the factory reference, so
 * every call starts from a fresh result.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class ProductSearchPipeline : IProductSearchPipeline, ISingletonLifetime, IDependency
    {
        private readonly IPipeAssemblyFactory _pipeAssemblyFactory;

        public ProductSearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            _pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public FormProductFilterResult FormProductFilter(FormProductFilterParameter parameter)
        {
            // A new result per call keeps values written by one search out of the next.
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new FormProductFilterResult());
        }

        public FormRestrictionGroupFilterResult FormRestrictionGroupFilter(FormRestrictionGroupFilterParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new FormRestrictionGroupFilterResult());
        }

        public RunProductFacetSearchResult RunProductFacetSearch(RunProductFacetSearchParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new RunProductFacetSearchResult());
        }

        public FormChildProductsRestrictionGroupFilterResult FormChildProductsRestrictionGroupFilter(
            FormChildProductsRestrictionGroupFilterParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new FormChildProductsRestrictionGroupFilterResult());
        }

        public RunProductSearchResult RunProductSearch(RunProductSearchParameter parameter)
        {
            // The returned object is the same kind of RunProductSearchResult that pipes such as
            // GetSettings fill in.
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new RunProductSearchResult());
        }

        public RunBrandSearchResult RunBrandSearch(RunBrandSearchParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new RunBrandSearchResult());
        }
    }
}
