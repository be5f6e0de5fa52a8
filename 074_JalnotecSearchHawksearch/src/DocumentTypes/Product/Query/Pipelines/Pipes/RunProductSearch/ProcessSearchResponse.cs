/*
 * Turns the search response into product-search output. It maps every hit to a product DTO and
 * sets the total count. When the response is a Hawksearch response, it also fills the sort options
 * and the selected sort. A null or invalid response ends the step with an error result carrying
 * sub-code 18000 instead.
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
    public sealed class ProcessSearchResponse : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Order 3800 places this before the pagination step at 3850, which repeats the same
        /// response checks.
        /// </summary>
        public int Order
        {
            get { return 3800; }
        }

        public RunProductSearchResult Execute(Core.Interfaces.Data.IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            if (result.SearchResponse == null)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, (SubCode)18000, "Search response is null");
            }

            if (result.SearchResponse.IsValid == false)
            {
                // The response's own debug information becomes the error message.
                return PipelineHelper.CreateErrorPipelineResult(result, (SubCode)18000, result.SearchResponse.DebugInformation);
            }

            // Each hit is mapped with its source document, the site context and its score, using
            // the mapper set on the result.
            result.ProductSearchResult.Products.AddRange(result.SearchResponse.Hits.Select(o => result.SearchProductMapper.ToProductSearchResultDto(o.Source, parameter.SiteContext, o.Score)));
            // The count adds sponsored results to the response total: for example, 45 hits and 2
            // sponsored give 47.
            result.ProductSearchResult.Count = result.SearchResponse.Total + result.SponsoredSearchResultsCount;  
            var hawksearchSearchResponse = result.SearchResponse as HawksearchSearchResponse<ISearchProductObject>;
            // The as cast yields null for any other response type, so the ?. chain leaves
            // SortOptions null rather than throwing.
            result.ProductSearchResult.SortOptions = hawksearchSearchResponse?.Sorting?.Items?.Select(o => new SortOrderDto { DisplayName = o.Label, SortType = o.Value })?.ToList();
            // Find returns the first item marked Selected; if none is selected, or there is no
            // Hawksearch response, SortOrder stays null.
            result.ProductSearchResult.SortOrder = hawksearchSearchResponse?.Sorting?.Items?.Find(o => o.Selected)?.Value;

            return result;
        }
    }
}
