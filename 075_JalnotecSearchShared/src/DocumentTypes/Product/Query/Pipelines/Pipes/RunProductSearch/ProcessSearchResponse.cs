/*
 * Checks the search response, appends one product DTO per hit, sets the total count, and decides
 * which sort options are offered. It runs at order 3800. A null or invalid response returns an
 * error result before anything is written.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
	using System.Linq;

	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Plugins.Pipelines;
	using Jalnotec.Core.Plugins.Pipelines.Attributes;
	using Jalnotec.Core.Services;
	using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
	using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

	[DependencyName("ProcessSearchResponse")]
	public sealed class ProcessSearchResponse : IPipe<RunProductSearchParameter, RunProductSearchResult>, IMultiInstanceDependency
	{
		public int Order
		{
			get { return 3800; }
		}

		public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
		{
			if (result.SearchResponse == null)
			{
				return PipelineHelper.CreateErrorPipelineResult(result, SubCode.SearchError, "Search response is null");
			}

			if (!result.SearchResponse.IsValid)
			{
				return PipelineHelper.CreateErrorPipelineResult<RunProductSearchResult>(result, SubCode.SearchError, result.SearchResponse.DebugInformation);
			}

			// Mapped DTOs are appended after any products already in the list. Each keeps its hit
			// score.
			result.ProductSearchResult.Products.AddRange(result.SearchResponse.Hits.Select(o => result.SearchProductMapper.ToProductSearchResultDto(o.Source, parameter.SiteContext, o.Score, false)));

			// The sponsored count is added to the main total. For example, 120 hits plus 3
			// sponsored gives 123.
			result.ProductSearchResult.Count = (int)result.SearchResponse.Total + result.SponsoredSearchResultsCount;

			// Uses the requested sort when given, else the default SortBy.
			result.ProductSearchResult.SortOrder = parameter.ProductSearchParameter.SortBy ?? result.SortBy;
			// Price sorting is turned off when it was already off, or when list price is not used
			// and the count exceeds PriceSortMaximum (e.g. 5000 over a maximum of 1000). The sort
			// order then falls back to the default and options of type "4" and "5" are removed.
			if (!result.CanSortByPrice || (!result.UsingListPrice && result.ProductSearchResult.Count > result.CatalogGeneralSettings.PriceSortMaximum))
			{
				result.CanSortByPrice = false;
				result.ProductSearchResult.SortOrder = result.SortBy;

				result.ProductSearchResult.SortOptions = parameter.SortOptions.Where(so => so.SortType != "4" && so.SortType != "5")
					.ToList();
			}
			else
			{
				result.ProductSearchResult.SortOptions = parameter.SortOptions;
			}

			// When brands are disabled or the search is limited to one brand, do not show brand sort options
			if (!result.CatalogGeneralSettings.EnableBrands || (parameter.ProductSearchParameter.BrandIds != null && parameter.ProductSearchParameter.BrandIds.Count == 1))
			{
				// This filter works on the list already filtered above, so both removals can apply
				// together.
				result.ProductSearchResult.SortOptions = result.ProductSearchResult.SortOptions.Where(so => so.SortType != "9" && so.SortType != "10")
					.ToList();
			}

			return result;
		}
	}
}
