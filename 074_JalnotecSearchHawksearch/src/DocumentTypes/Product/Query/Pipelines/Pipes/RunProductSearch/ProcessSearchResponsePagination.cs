/*
 * Fills paging details on the product-search output from the search response. It copies the
 * requested page, builds page-size options from the Hawksearch pagination items and takes the
 * selected page size. It then computes the page count and finally adds sponsored results to the
 * page size. A null or invalid response produces the same sub-code 18000 error as the response
 * step.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using System.Linq;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Hawksearch")]
    [DependencyOrder(500)]
    public sealed class ProcessSearchResponsePagination : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order
        {
            get { return 3850; }
        }

        public RunProductSearchResult Execute(Core.Interfaces.Data.IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            if (result.SearchResponse == null)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, (SubCode)18000, "Search response is null");
            }

            if (result.SearchResponse.IsValid == false)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, (SubCode)18000, result.SearchResponse.DebugInformation);
            }

            result.ProductSearchResult.Page = result.Page;
            var hawksearchSearchResponse = result.SearchResponse as HawksearchSearchResponse<ISearchProductObject>;

            result.ProductSearchResult.PageSizeOptions = hawksearchSearchResponse?.Pagination?.Items?.Select(o => new PageSizeDto { DisplayName = o.Label, PageSize = o.PageSize })?.ToList();
            // With no selected item, or a response that is not a Hawksearch response, the page
            // size falls back to 0.
            result.ProductSearchResult.PageSize = hawksearchSearchResponse?.Pagination?.Items?.Find(o => o.Selected)?.PageSize ?? 0;

            // This is ceiling division: a Total of 45 at size 20 gives (44/20)+1 = 3, and 40 gives
            // (39/20)+1 = 2. A Total of 0 gives (-1/20)+1 = 1, because integer division truncates
            // toward zero. A page size of 0 gives 0 pages.
            result.ProductSearchResult.NoOfPages = result.ProductSearchResult.PageSize > 0 ? ((result.SearchResponse.Total - 1) / result.ProductSearchResult.PageSize) + 1 : 0;
            // Sponsored results are added only after the page count is computed, so the count uses
            // the selected size alone: 20 plus 2 sponsored gives a page size of 22.
            result.ProductSearchResult.PageSize += result.SponsoredSearchResultsCount;

            return result;
        }
    }
}
