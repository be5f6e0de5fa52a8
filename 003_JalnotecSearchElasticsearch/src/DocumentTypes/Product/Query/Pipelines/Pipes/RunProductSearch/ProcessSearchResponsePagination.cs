/*
 * Copies paging figures onto the product search result and derives the page count from the Count
 * summed in ProcessSearchResponse. It first runs the same null and validity checks, which produce
 * an UnableToSearch error.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Plugins.Pipelines;
	using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
	using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

	public sealed class ProcessSearchResponsePagination : IPipe<RunProductSearchParameter, RunProductSearchResult>
	{
		public int Order => 2810;

		public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
		{
			if (result.SearchResponse == null)
			{
				return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.UnableToSearch, "Search response is null");
			}

			if (!result.SearchResponse.IsValid)
			{
				return PipelineHelper.CreateErrorPipelineResult(result, Core.Services.SubCode.UnableToSearch, result.SearchResponse.DebugInformation);
			}

			result.ProductSearchResult.Page = result.Page;
			// On the first page (StartRow 0), sponsored hits are counted on top of the normal
			// size; for example, 20 plus 3 sponsored gives 23.
			result.ProductSearchResult.PageSize = result.SponsoredSearchResponse != null && result.StartRow == 0 ? result.PageSize + result.SponsoredSearchResponse.Hits.Count : result.PageSize;
			result.ProductSearchResult.DefaultPageSize = result.DefaultPageSize;
			// Integer ceiling of Count / PageSize: 45 hits at 23 per page gives 44/23 = 1, plus 1
			// = 2 pages. Zero hits still gives 1 page, because -1/23 truncates to 0.
			result.ProductSearchResult.NoOfPages = ((result.ProductSearchResult.Count - 1) / result.ProductSearchResult.PageSize) + 1;

			return result;
		}
	}
}
