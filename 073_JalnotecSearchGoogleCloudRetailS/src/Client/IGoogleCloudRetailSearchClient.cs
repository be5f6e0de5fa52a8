/*
 * Aggregate contract that exposes the catalog, product and search clients as properties.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    public interface IGoogleCloudRetailSearchClient : IDependency
    {
        IGoogleCloudRetailCatalogClient Catalog { get; }
        /// <summary>
        /// Typed to the INorsaVia interfaces, not to IGoogleCloudRetailProductClient or
        /// IGoogleCloudSearchClient.
        /// </summary>
        INorsaViaSearchProductClient Product { get; }
        INorsaViaSearchSearchClient Search { get; }
    }
}
