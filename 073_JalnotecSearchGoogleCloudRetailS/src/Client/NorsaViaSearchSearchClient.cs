/*
 * Posts a product search to /api/searches under the COMMERCE_SEARCH_V3_API_URL setting. It
 * deserializes the reply into the local SearchResponse model and wraps that in a
 * ProductSearchResponse. Request bodies leave out null properties, and any non-success status
 * throws.
 */
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    public class NorsaViaSearchSearchClient : INorsaViaSearchSearchClient
    {
        private readonly HttpClientProvider httpClientProvider;
        private readonly string commerceSearchUrl;

        public NorsaViaSearchSearchClient(HttpClientProvider httpClientProvider)
        {
            this.httpClientProvider = httpClientProvider;
            commerceSearchUrl = AppSettingProvider.Current["COMMERCE_SEARCH_V3_API_URL"];
        }

        /// <summary>
        /// searchRequest must not be null, because it is dereferenced while the body is built.
        /// </summary>
        public async Task<ProductSearchResponse> SearchAsync(RetailSearchProductRequest searchRequest)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, string.Empty);
            request.Content = new StringContent(ToStringJson(new
            {
                Website = searchRequest.Website,
                Language = searchRequest.Language,
                ProjectId = searchRequest.VelvoniaProjectId,
                SearchRequest = searchRequest.SearchRequest,
            }), Encoding.UTF8, "application/json");

            var uri = new Uri(commerceSearchUrl + "/api/searches");
            using var response = await httpClientProvider.GetHttpClient(uri).SendAsync(request).ConfigureAwait(false);
            // Non-success statuses throw HttpRequestException, whereas the product client's
            // CreateManyAsync returns a failure object.
            response.EnsureSuccessStatusCode();
            var productResponseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            // The body maps onto the local SearchResponse, not the protobuf type. An empty or null
            // body throws a plain Exception.
            var searchResponse = FromJsonString<SearchResponse>(productResponseString) ?? throw new Exception("Unable to parse response from Velvonia Commerce Search api/searches");

            // Only SearchResponse is filled; RetailSearchResponse keeps its default empty protobuf
            // instance.
            var searchProductResponse = new ProductSearchResponse()
            {
                SearchResponse = searchResponse,
            };
            return searchProductResponse;
        }

        private T FromJsonString<T>(string serializedString) => JsonConvert.DeserializeObject<T>(serializedString);
        private string ToStringJson(object obj)
        {
            var settings = new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore
            };

            return JsonConvert.SerializeObject(obj, settings);
        }
    }
}
