/*
 * Runs product searches against the Retail SearchService and returns only the first page of
 * results. A new client is built from the credentials JSON in the settings each time a search is
 * made.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    using System;
    using System.Threading.Tasks;

    using global::Google.Api.Gax;
    using global::Google.Cloud.Retail.V2;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product;
    using Jalnotec.Search.GoogleCloudRetailSearch.Settings;

    using Newtonsoft.Json;

    /// <inheritdoc cref="IGoogleCloudSearchClient"/>
    public class GoogleRetailSearchSearchClient : IGoogleCloudSearchClient
    {
        private readonly Func<SearchServiceClient> getClient;

        public GoogleRetailSearchSearchClient(NorsaViaSearchSettings settings)
        {
            this.getClient = () => new SearchServiceClientBuilder
            {
                GoogleCredential = global::Google.Apis.Auth.OAuth2.GoogleCredential.FromJson(settings.GoogleCredentials)
            }.Build();
        }

        public async Task<ProductSearchResponse> ProductsAsync(RetailSearchProductRequest searchRequest)
        {
            // AsRawResponses exposes each page as a whole SearchResponse; no request is sent until
            // the enumeration below begins.
            var httpContent = this.getClient().SearchAsync(searchRequest.SearchRequest).AsRawResponses().ConfigureAwait(false);

            var result = new ProductSearchResponse();

            // The loop returns on the first page, so at most one page is fetched. If no page comes
            // back, RetailSearchResponse stays unset.
            await foreach (SearchResponse response in httpContent.ConfigureAwait(false))
            {
                result.RetailSearchResponse = response;
                return result;
            }

            return result;
        }
    }
}
