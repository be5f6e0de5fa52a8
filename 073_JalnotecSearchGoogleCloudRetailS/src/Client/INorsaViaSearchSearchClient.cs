/*
 * Contract for one async product search call; NorsaViaSearchSearchClient implements it over HTTP.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
using System.Threading.Tasks;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    public interface INorsaViaSearchSearchClient : IDependency
    {
        Task<ProductSearchResponse> SearchAsync(RetailSearchProductRequest searchRequest);
    }
}
