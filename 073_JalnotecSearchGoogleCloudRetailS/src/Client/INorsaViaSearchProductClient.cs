/*
 * Contract for sending product batches and fetching a single product; NorsaViaSearchProductClient
 * implements it over HTTP. GetProductByIdAsync returns the raw response body as a string.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
using System.Threading;
using System.Threading.Tasks;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    public interface INorsaViaSearchProductClient : IDependency
    {
        Task<GoogleCloudRetailProductsResponse> CreateManyAsync(CreateManyProductRequest request, CancellationToken? cancellationToken = null);
        Task<string> GetProductByIdAsync(string queryParameters);
    }
}
