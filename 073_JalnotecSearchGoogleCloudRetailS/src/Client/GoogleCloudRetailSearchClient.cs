/*
 * Adapts the shared search interface onto the Retail search client. A product search is mapped
 * into a Retail request, sent to the service and mapped back into a shared response. Requests for
 * any other index type get a not-found response without a service call. The current index name
 * comes from the catalog, and a raw request is the JSON form of the shared request.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    using System;
    using System.Threading.Tasks;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product;
    using Jalnotec.Search.GoogleCloudRetailSearch.Models;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Index;

    using Newtonsoft.Json;

    /// <inheritdoc cref="IGoogleCloudRetailSearchClient"/>
    public class GoogleCloudRetailSearchClient : IGoogleCloudRetailSharedSearchClient
    {
        /// <summary>
        /// The mapper does both conversions: shared request to Retail request, and Retail response
        /// back to the shared response type.
        /// </summary>
        private readonly IGoogleCloudRetailSearchProductMapper _productMapper;

        public GoogleCloudRetailSearchClient(
            IGoogleCloudRetailSearchProductMapper productMapper,
            IGoogleCloudRetailSearchClient client)
        {
            this._productMapper = productMapper;

            this.Client = client;
        }

        /// <inheritdoc />
        public IGoogleCloudRetailSearchClient Client { get; }

        /// <inheritdoc cref="ISearchClient.GetCurrentIndexNameAsync" />
        public async Task<string> GetCurrentIndexNameAsync()
        {
            return await this.Client.Catalog.GetCurrentAsync().ConfigureAwait(false);
        }

        /// <inheritdoc cref="ISearchClient.SearchAsync{T}" />
        public async Task<ISearchResponse<T>> SearchAsync<T>(Type indexType, ISearchRequest<T> searchRequest)
            where T : class, ISearchObject
        {
            if (indexType == null)
            {
                throw new ArgumentNullException(nameof(indexType));
            }

            if (searchRequest == null)
            {
                throw new ArgumentNullException(nameof(searchRequest));
            }

            // Only an exact type match counts; subclasses of GoogleCloudRetailSearchProduct fall
            // through to the not-found response.
            if (indexType == typeof(GoogleCloudRetailSearchProduct))
            {
                var searchProductRequest = this._productMapper.ToRetailSearchProductRequest(searchRequest);

                // A faceted-only search with no facet specs has nothing to return, so an empty
                // response is given without calling the service. If SearchRequest is null, both
                // sides evaluate to null, the test is false and the call proceeds.
                if (searchProductRequest.SearchRequest?.FacetSpecs.Count == 0
                    && searchProductRequest.SearchRequest?.SearchMode == global::Google.Cloud.Retail.V2.SearchRequest.Types.SearchMode.FacetedSearchOnly)
                {
                    return new GoogleCloudRetailSearchResponse<T>();
                }

                var response = await this.Client.Search.SearchAsync(searchProductRequest).ConfigureAwait(false);

                return this._productMapper.ToSharedSearchResponse(searchRequest, response);
            }
            // Task.FromResult wraps the not-found response, which is already built, so awaiting it
            // completes at once.
            return await Task.FromResult(new SearchRequestTypeNotFound<T>());
        }

        /// <inheritdoc cref="ISearchClient.ToRawRequestAsync{T}" />
        public Task<string> ToRawRequestAsync<T>(ISearchRequest<T> searchRequest)
            where T : class, ISearchObject
        {
            // Serializes the shared request, not the mapped Retail request, and omits null
            // properties.
            return Task.FromResult(this.ToStringJson(searchRequest));
        }

        private string ToStringJson(object obj)
        {
            return JsonConvert.SerializeObject(
                obj,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                });
        }
    }
}
