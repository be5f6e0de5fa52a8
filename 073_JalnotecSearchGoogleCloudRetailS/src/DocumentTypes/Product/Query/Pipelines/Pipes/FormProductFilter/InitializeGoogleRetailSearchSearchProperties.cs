/*
 * Puts the injected Google Cloud Retail query builder on the product-filter result, so later pipes
 * such as FormSharedProductFilter can pass it to the shared filter pipeline.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class InitializeGoogleRetailSearchSearchProperties : IPipe<FormGoogleCloudRetailSearchProductFilterParameter, FormGoogleCloudRetailSearchProductFilterResult>
    {
        private readonly IGoogleCloudRetailSearchQueryBuilder SearchQueryBuilder;

        public InitializeGoogleRetailSearchSearchProperties(IGoogleCloudRetailSearchQueryBuilder searchQueryBuilder)
        {
            SearchQueryBuilder = searchQueryBuilder;
        }

        public int Order => 100;

        public FormGoogleCloudRetailSearchProductFilterResult Execute(IUnitOfWork unitOfWork, FormGoogleCloudRetailSearchProductFilterParameter parameter, FormGoogleCloudRetailSearchProductFilterResult result)
        {
            // Any builder already on the result is overwritten, and the parameter is not read.
            result.SearchQueryBuilder = SearchQueryBuilder;
            return result;
        }
    }
}
