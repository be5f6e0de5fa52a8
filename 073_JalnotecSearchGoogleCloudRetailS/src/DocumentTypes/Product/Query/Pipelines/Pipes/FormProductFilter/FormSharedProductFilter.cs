/*
 * Hands the Google Cloud Retail product-filter request to the shared product search pipeline and
 * keeps what comes back. Execute builds a shared FormProductFilterParameter from the site context,
 * search parameter, restriction-group filter and include-without-category flag on the parameter,
 * plus the query builder already on the result. It then verifies the shared result and stores it
 * on this result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormSharedProductFilter : IPipe<FormGoogleCloudRetailSearchProductFilterParameter, FormGoogleCloudRetailSearchProductFilterResult>
    {
        private readonly Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline;

        public FormSharedProductFilter(Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        /// <summary>
        /// This is above the Order 100 of InitializeGoogleRetailSearchSearchProperties, which
        /// assigns the result.SearchQueryBuilder read below. That pipe must run first, or no Google
        /// builder is handed on.
        /// </summary>
        public int Order => 200;

        public FormGoogleCloudRetailSearchProductFilterResult Execute(IUnitOfWork unitOfWork, FormGoogleCloudRetailSearchProductFilterParameter parameter, FormGoogleCloudRetailSearchProductFilterResult result)
        {
            // The builder comes from the result, not the parameter. Shared pipes such as
            // FormCategoryFilter therefore build their field queries with the Google Cloud Retail
            // builder.
            var formProductFilterResult = productSearchPipeline.FormProductFilter(new FormProductFilterParameter(parameter.SiteContext, parameter.ProductSearchParameter)
            {
                SearchQueryBuilder = result.SearchQueryBuilder,
                FormRestrictionGroupFilter = parameter.FormRestrictionGroupFilter,
                IncludeProductsWithoutCategory = parameter.IncludeProductsWithoutCategory
            });

            PipelineHelper.VerifyResults(formProductFilterResult);

            result.FormProductFilterResult = formProductFilterResult;
            return result;
        }
    }
}
