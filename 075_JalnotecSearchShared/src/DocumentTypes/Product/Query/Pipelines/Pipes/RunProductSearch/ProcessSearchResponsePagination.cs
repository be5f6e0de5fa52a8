/*
 * Repeats the response checks and fills page, page size, page count and default page size on the
 * product search result. It runs at order 3850.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Plugins.Pipelines;
	using Jalnotec.Core.Plugins.Pipelines.Attributes;
	using Jalnotec.Core.Services;
	using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
	using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

	/// <summary>
	/// Runs after ProcessSearchResponse (by Order), under a name of its own: a pipe registered under
	/// another pipe's name takes its place.
	/// </summary>
	[DependencyName("ProcessSearchResponsePagination")]
	public sealed class ProcessSearchResponsePagination : IPipe<RunProductSearchParameter, RunProductSearchResult>, IMultiInstanceDependency
	{
		public int Order
		{
			get { return 3850; }
		}

		public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
		{
			// The same null and validity checks return an error result before any paging value is
			// written.
			if (result.SearchResponse == null)
			{
				return PipelineHelper.CreateErrorPipelineResult(result, SubCode.SearchError, "Search response is null");
			}

			if (!result.SearchResponse.IsValid)
			{
				return PipelineHelper.CreateErrorPipelineResult<RunProductSearchResult>(result, SubCode.SearchError, result.SearchResponse.DebugInformation);
			}

			result.ProductSearchResult.Page = result.Page;
			result.ProductSearchResult.PageSize = result.PageSize;
			// This is ceiling division. Total 25 with page size 10 gives 24/10+1 = 3, and total 20
			// gives 2. Total 0 gives (-1)/10+1 = 1 because integer division truncates toward zero.
			// A page size of 0 throws DivideByZeroException.
			result.ProductSearchResult.NoOfPages = ((int)result.SearchResponse.Total - 1) / result.PageSize + 1;
			result.ProductSearchResult.DefaultPageSize = result.DefaultPageSize;

			return result;
		}
	}
}
