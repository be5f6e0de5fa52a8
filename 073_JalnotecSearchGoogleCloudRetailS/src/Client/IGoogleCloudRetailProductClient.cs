/*
 * Contract for creating products one at a time or in batches, and for deleting one by name. Each
 * method takes an optional nullable CancellationToken that defaults to null.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
using System.Threading;
using System.Threading.Tasks;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    public interface IGoogleCloudRetailProductClient : IDependency
    {
        Task<GoogleCloudRetailProductsResponse> CreateAsync(CreateProductRequest request, CancellationToken? cancellationToken = null);
        /// <summary>
        /// Shares its signature with INorsaViaSearchProductClient.CreateManyAsync.
        /// </summary>
        Task<GoogleCloudRetailProductsResponse> CreateManyAsync(CreateManyProductRequest request, CancellationToken? cancellationToken = null);
        Task DeleteAsync(ProductDeleteRequest request, CancellationToken? cancellationToken = null);
    }
}
