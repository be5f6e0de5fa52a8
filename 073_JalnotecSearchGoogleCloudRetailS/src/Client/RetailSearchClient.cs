/*
 * Groups the catalog, search and product clients passed to its constructor behind
 * IGoogleCloudRetailSearchClient. Each property returns the instance it was given and adds no
 * other logic.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    public class RetailSearchClient : IGoogleCloudRetailSearchClient
    {
        private IGoogleCloudRetailCatalogClient _catalogClient;
        private INorsaViaSearchSearchClient _searchClient;
        private INorsaViaSearchProductClient _productClient;

        /// <summary>
        /// Arguments are stored without null checks, so a property returns null if it was given
        /// null.
        /// </summary>
        public RetailSearchClient(IGoogleCloudRetailCatalogClient catalogClient, INorsaViaSearchSearchClient searchClient, INorsaViaSearchProductClient productClient)
        {
            _catalogClient = catalogClient;
            _searchClient = searchClient;
            _productClient = productClient;
        }

        public IGoogleCloudRetailCatalogClient Catalog => _catalogClient;

        public INorsaViaSearchSearchClient Search => _searchClient;

        public INorsaViaSearchProductClient Product => _productClient;
    }
}
