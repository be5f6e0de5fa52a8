/*
 * Runs the shared product search pipeline for a Google Cloud Retail search. It merges request data
 * from the parameter with the collaborators that earlier pipes stored on the result, then copies
 * the shared search's product result back onto this result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class RunGoogleCloudRetailProductSearch : IPipe<RunGoogleCloudRetailProductSearchParameter, RunGoogleCloudRetailProductSearchResult>
    {
        /// <summary>
        /// Fully qualified to pick the shared pipeline interface rather than the
        /// IProductSearchPipeline that ProductSearchPipeline in this project implements.
        /// </summary>
        private readonly Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline _productSearchPipeline;

        public RunGoogleCloudRetailProductSearch(Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline)
        {
            _productSearchPipeline = productSearchPipeline;
        }


        public int Order => 200;

        public RunGoogleCloudRetailProductSearchResult Execute(IUnitOfWork unitOfWork, RunGoogleCloudRetailProductSearchParameter parameter, RunGoogleCloudRetailProductSearchResult result)
        {
            // Request values such as site context, sort options and facet limits come from the
            // parameter, while the index type, flags and search collaborators come from the
            // result, so the initializing pipe must have filled them first.
            var productSearchResult = _productSearchPipeline.RunProductSearch(
                new RunProductSearchParameter(
                    parameter.SiteContext,
                    parameter.ProductSearchParameter,
                    parameter.IsAutocomplete,
                    parameter.SortOptions,
                    parameter.MaximumCategoryFacets,
                    parameter.MaximumPriceFacets,
                    result.IndexType,
                    result.EnableNgram,
                    result.EnableProductNumberTiebreaker,
                    result.SearchClient,
                    result.SearchQueryBuilder,
                    result.SharedSearchProductMapper,
                    result.ProductSearchFacetProcessor));

            PipelineHelper.VerifyResults(productSearchResult);

            // Only the product result is carried over from the nested result.
            result.ProductSearchResult = productSearchResult.ProductSearchResult;

            return result;
        }
    }
}
