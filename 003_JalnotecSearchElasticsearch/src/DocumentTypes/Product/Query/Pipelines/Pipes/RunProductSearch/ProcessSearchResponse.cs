/*
 * Turns a valid search response into the product list, total count and allowed sort options on
 * result.ProductSearchResult. A null response or an invalid one yields an UnableToSearch error
 * result, with the client's debug information in the invalid case.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
	using System.Linq;

	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Plugins.Pipelines;
	using Jalnotec.Core.Plugins.Search.Dtos;
	using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
	using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

	public sealed class ProcessSearchResponse : IPipe<RunProductSearchParameter, RunProductSearchResult>
	{
		public int Order => 2800;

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

			// Each hit's source becomes a result DTO carrying its relevance score; Count is added
			// to rather than replaced, so any value already present stays in the sum.
			result.ProductSearchResult.Products.AddRange(result.SearchResponse.Hits.Select(o => o.Source.ToProductSearchResultDto(parameter.SiteContext, o.Score, false)));
			result.ProductSearchResult.Count += (int)result.SearchResponse.Total;
			// The caller's SortBy wins, and result.SortBy is the fallback when none was requested.
			result.ProductSearchResult.SortOrder = parameter.ProductSearchParameter.SortBy ?? result.SortBy;

			// && binds tighter than ||, so sort types "4" and "5" are removed when CanSortByPrice
			// is already false, or when list price is unused and Count exceeds PriceSortMaximum.
			// For example, a maximum of 500 with 800 hits turns it off, and SortOrder reverts to
			// result.SortBy.
			if (!result.CanSortByPrice || !result.UsingListPrice && result.ProductSearchResult.Count > result.CatalogGeneralSettings.PriceSortMaximum)
			{
				result.CanSortByPrice = false;
				result.ProductSearchResult.SortOrder = result.SortBy;
				result.ProductSearchResult.SortOptions = parameter.SortOptions.Where(so => so.SortType != "4" && so.SortType != "5").ToList();
			}
			else
			{
				result.ProductSearchResult.SortOptions = parameter.SortOptions;
			}

			// Remove brand sorts when brands are disabled or a single brand is selected
			if (!result.CatalogGeneralSettings.EnableBrands || (parameter.ProductSearchParameter.BrandIds != null && parameter.ProductSearchParameter.BrandIds.Count == 1))
			{
				result.ProductSearchResult.SortOptions = result.ProductSearchResult.SortOptions.Where(so => so.SortType != "9" && so.SortType != "10").ToList();
			}

			return result;
		}
	}
}
