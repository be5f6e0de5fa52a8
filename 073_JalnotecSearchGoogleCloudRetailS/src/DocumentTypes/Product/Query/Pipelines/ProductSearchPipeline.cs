/*
 * Implements the Google Cloud Retail product search pipeline entry points. Each one hands its
 * parameter, together with a new empty result of the matching type, to the injected pipe assembly
 * factory, which returns the filled result. The class keeps no state besides the factory and is
 * marked with a singleton lifetime, so one instance serves every call.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Results;
using System;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines
{
    public class ProductSearchPipeline : IProductSearchPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory _pipeAssemblyFactory;

        public ProductSearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            _pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public FormGoogleCloudRetailSearchProductFilterResult FormProductFilter(
            FormGoogleCloudRetailSearchProductFilterParameter parameter)
        {
            // Creating a new result per call keeps concurrent searches on the shared singleton
            // from writing into the same object.
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new FormGoogleCloudRetailSearchProductFilterResult());
        }

        public RunGoogleCloudRetailSearchProductFacetSearchResult RunProductFacetSearch(RunGoogleCloudRetailSearchProductFacetSearchParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new RunGoogleCloudRetailSearchProductFacetSearchResult());
        }

        public RunGoogleCloudRetailProductSearchResult RunProductSearch(RunGoogleCloudRetailProductSearchParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline(parameter, new RunGoogleCloudRetailProductSearchResult());
        }

        public RunGoogleCloudRetailProductBrandSearchResult RunBrandSearch(RunGoogleCloudRetailProductBrandSearchParameter parameter)
        {
            throw new NotImplementedException();
        }
    }
}
