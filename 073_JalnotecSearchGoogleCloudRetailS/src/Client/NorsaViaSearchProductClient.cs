/*
 * Sends product batches and single-product lookups to an HTTP commerce search API whose base URL
 * comes from the COMMERCE_SEARCH_V3_API_URL app setting. CreateManyAsync converts each
 * GoogleCloudRetailSearchProduct to a Google Cloud Retail Product through ToGoogleProducts. It
 * then serializes the batch with null properties dropped, posts it, and turns the reply into a
 * GoogleCloudRetailProductsResponse. GetProductByIdAsync issues a GET and returns the raw body.
 * Each call gets its HttpClient from the shared HttpClientProvider for the target URI.
 */
using Google.Cloud.Retail.V2;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Search.Shared.DocumentTypes.Product.Index.SearchV2.Models;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    public class NorsaViaSearchProductClient : INorsaViaSearchProductClient
    {
        private HttpClientProvider _httpClientProvider;
        private readonly string commerceSearchUrl;

        public NorsaViaSearchProductClient(HttpClientProvider httpClientProvider)
        {
            _httpClientProvider = httpClientProvider;
            // The base URL is read once per instance, so a later change to the setting is not seen
            // by an existing client. Endpoint paths are appended to it by plain string
            // concatenation.
            commerceSearchUrl = AppSettingProvider.Current["COMMERCE_SEARCH_V3_API_URL"];
        }

        public async Task<GoogleCloudRetailProductsResponse> CreateManyAsync(CreateManyProductRequest productsRequest, CancellationToken? cancellationToken = null)
        {
            if (productsRequest == null)
            {
                throw new ArgumentNullException(nameof(productsRequest));
            }
            // The message itself carries an empty address; the full endpoint URI is passed only to
            // GetHttpClient.
            var commerceSearchRequest = new HttpRequestMessage(HttpMethod.Post, string.Empty);
            // Null properties, such as a missing Website, are left out of the JSON rather than
            // sent as null. The project id goes out under the key ProjectId.
            commerceSearchRequest.Content = new StringContent(ToStringJson(new
            {
                Website = productsRequest.Website,
                Language = productsRequest.Language,
                ProjectId = productsRequest.VelvoniaProjectId,
                Products = ToGoogleProducts(productsRequest.Products)
            }), Encoding.UTF8, "application/json");

            var uri = new Uri(commerceSearchUrl + "/api/products");
            using var response = await _httpClientProvider.GetHttpClient(uri).SendAsync(commerceSearchRequest).ConfigureAwait(false);
            // A 400 reply is not treated as failure here: its body is parsed below like a success
            // body. Any other non-success code, for example 500, returns a failure object at once
            // without reading the body.
            if (!response.IsSuccessStatusCode && response.StatusCode is not System.Net.HttpStatusCode.BadRequest)
            {
                return new GoogleCloudRetailProductsResponse()
                {
                    Success = false,
                    Detail = $"Error in calling Velvonia Commerce Search api/products ",
                    HttpResponse = response
                };
            }
            var productResponseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

            // The result's Success comes from the body, so a body without that field leaves it
            // false. An empty or literal null body deserializes to null and takes the fallback
            // below. Malformed JSON throws from JsonConvert instead.
            var returnResponse = FromJsonString<GoogleCloudRetailProductsResponse>(productResponseString);
            if (returnResponse == null)
            {
                returnResponse = new GoogleCloudRetailProductsResponse();
                returnResponse.Success = false;
                returnResponse.Detail = "Unable to parse response from Velvonia Commerce Search api/products";
            }
            return returnResponse;
        }

        public async Task<string> GetProductByIdAsync(string queryParameters)
        {
            var commerceSearchRequest = new HttpRequestMessage(HttpMethod.Get, string.Empty);

            // queryParameters is concatenated into the path unescaped. For example, 42 requests
            // the base URL followed by /api/products/42, so the caller must format and escape the
            // value.
            var uri = new Uri(commerceSearchUrl + "/api/products/" + queryParameters);
            using var response = await _httpClientProvider.GetHttpClient(uri).SendAsync(commerceSearchRequest);

            // Unlike CreateManyAsync, any non-success status, 400 included, throws
            // HttpRequestException here.
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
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

        /// <summary>
        /// Builds one fresh Retail Product per input, in input order; an empty collection yields an
        /// empty list, serialized as [].
        /// </summary>
        private List<Product> ToGoogleProducts(ICollection<GoogleCloudRetailSearchProduct> products)
        {
            var googleProducts = new List<Product>();
            foreach (var product in products)
            {
                // Null strings become empty strings because protobuf string setters reject null
                // with ArgumentNullException. Type and PriceInfo are copied as they are.
                var googleProduct = new Product
                {
                    Id = product.Id ?? string.Empty,
                    Title = product.Title ?? string.Empty,
                    Uri = product.Uri ?? string.Empty,
                    Description = product.Description ?? string.Empty,
                    Name = product.Name ?? string.Empty,
                    Type = product.Type,
                    PrimaryProductId = product.PrimaryProudctId ?? string.Empty,
                    PriceInfo = product.PriceInfo
                };

                // Collections are copied entry by entry into the new message's map and repeated
                // fields. They get no null fallback, so the source product must supply them.
                googleProduct.Attributes.Add(product.Attributes);
                googleProduct.Images.Add(product.Images);
                googleProduct.Categories.Add(product.GoogleCategories);
                googleProduct.Brands.Add(product.Brands);

                googleProducts.Add(googleProduct);
            }

            return googleProducts;
        }
    }
}
