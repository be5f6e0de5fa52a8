/*
 * Runs the brand search through the shared search library's product search pipeline. It combines
 * the criteria, limit and product-lines flag from the parameter with the index type, client and
 * query builder that the Order 100 initialization pipe stored on the result. The shared result is
 * then verified, and only its BrandSearchResult is kept.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class RunSharedBrandSearch : IPipe<RunElasticsearchBrandSearchParameter, RunElasticsearchBrandSearchResult>
    {
        private readonly Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline;

        public RunSharedBrandSearch(Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        public int Order => 200;

        public RunElasticsearchBrandSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunElasticsearchBrandSearchParameter parameter,
            RunElasticsearchBrandSearchResult result)
        {
            // The arguments follow the shared constructor's order. The last three come from the
            // result, so they hold whatever the earlier pipe stored there.
            RunBrandSearchResult searchResult = this.productSearchPipeline.RunBrandSearch(
                new RunBrandSearchParameter(
                    parameter.SiteContext, 
                    parameter.Criteria, 
                    parameter.MaximumNumber, 
                    parameter.ProductLinesEnabled, 
                    result.IndexType,
                    result.SearchClient,
                    result.SearchQueryBuilder));

            PipelineHelper.VerifyResults(searchResult);

            // Replaces the empty BrandSearchResult that the result class creates by default.
            result.BrandSearchResult = searchResult.BrandSearchResult;

            return result;
        }
    }
}
