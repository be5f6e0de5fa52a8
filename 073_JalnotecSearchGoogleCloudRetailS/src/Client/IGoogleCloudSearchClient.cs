/*
 * Contract for three kinds of search: products, categories and content. Each takes its own request
 * type and returns its own response type, all asynchronously.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
using System.Threading.Tasks;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    public interface IGoogleCloudSearchClient : IDependency
    {
        /// <summary>
        /// Uses the same request and response types as INorsaViaSearchSearchClient.SearchAsync.
        /// </summary>
        Task<ProductSearchResponse> ProductsAsync(RetailSearchProductRequest searchRequest);
        Task<RetailSearchCategoryResponse> CategoriesAsync(RetailSearchCategoryRequest searchRequest);
        Task<RetailSearchContentResponse> ContentAsync(RetailSearchContentRequest searchRequest);
    }
}
