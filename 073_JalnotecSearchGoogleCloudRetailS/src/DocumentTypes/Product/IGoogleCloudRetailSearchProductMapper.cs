/*
 * Mapping contract around a product search. A shared request becomes a RetailSearchProductRequest,
 * the input of INorsaViaSearchSearchClient.SearchAsync. The ProductSearchResponse it returns,
 * together with the original request, becomes a shared response.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared;
using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product
{
    public interface IGoogleCloudRetailSearchProductMapper : IDependency
    {
        RetailSearchProductRequest ToRetailSearchProductRequest<T>(ISearchRequest<T> searchRequest) where T : ISearchObject;

        /// <summary>
        /// Requires T to be a class, which the request mapping does not.
        /// </summary>
        ISearchResponse<T> ToSharedSearchResponse<T>(
            ISearchRequest<T> searchRequest,
            ProductSearchResponse response) where T : class, ISearchObject;
    }
}
