/*
 * Talks to a Hawksearch service over HTTP for three jobs: managing fields and indices, adding and
 * removing documents, and running searches whose results are mapped into the shared search
 * response types. Three HttpClients, one each for the field, indexing and search endpoints, are
 * built lazily with the same API key header, and all request and response bodies go through
 * Newtonsoft JSON helpers that leave null properties out. The public CreateIndexAsync first adds
 * missing fields, then deletes every index except the current one, then asks the service for a new
 * index. SearchAsync turns a shared search request into one query string with a document type
 * filter and hands it to a product, category or content search method; each of these runs
 * RunSearchAsync and maps the hits and facets it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Logging;
using Jalnotec.Search.Hawksearch.Client.Models;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product;
using Jalnotec.Search.Hawksearch.Model;
using Jalnotec.Search.Hawksearch.SystemSettings;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.Field;
using Jalnotec.Search.Shared.Model;
using Jalnotec.Search.Shared.Model.Aggregation;
using Newtonsoft.Json;

namespace Jalnotec.Search.Hawksearch
{
    /// <summary>
    /// Most methods return a model with Success or IsValid and the raw HttpResponse, not an
    /// exception, when the service answers with an error status. DeleteIndexAsync and
    /// IndexManyAsync are the exceptions, because they throw.
    /// </summary>
    public class HawksearchClient : IHawksearchClient
    {
        /// <summary>
        /// Client for the field endpoints (api/v9/Field), built from HawksearchApiUrl.
        /// </summary>
        private readonly Lazy<HttpClient> baseClient;
        /// <summary>
        /// Client for every api/v2/indexing endpoint, built from HawksearchIndexingUrl.
        /// </summary>
        private readonly Lazy<HttpClient> indexingClient;
        /// <summary>
        /// Client for api/v2/search, built from HawksearchSearchUrl.
        /// </summary>
        private readonly Lazy<HttpClient> searchClient;
        /// <summary>
        /// Sent as ClientGuid in every search request body.
        /// </summary>
        private readonly string hawksearchClientGuid;

        /// <summary>
        /// Takes IndexName from GetCurrentIndexAsync. When that request fails, the model only has
        /// HttpResponse set, so the name is whatever the model holds by default.
        /// </summary>
        public async Task<string> GetCurrentIndexNameAsync() => (await GetCurrentIndexAsync().ConfigureAwait(false)).IndexName;

        /// <summary>
        /// The settings are read here, but each HttpClient is only built when its Value is first
        /// used. A malformed URL in the settings therefore throws from new Uri on the first request
        /// to that endpoint, not when the object is constructed.
        /// </summary>
        public HawksearchClient(HttpClientProvider httpClientProvider, HawksearchSearchIndexSettings settings)
        {
            var baseFieldUrl = settings.HawksearchApiUrl;
            var baseIndexingUrl = settings.HawksearchIndexingUrl;
            var baseSearchUrl = settings.HawksearchSearchUrl;
            var hawksearchApiKey = settings.HawksearchApiKey;
            this.hawksearchClientGuid = settings.HawksearchClientId;

            // Each of the three clients carries the same X-HawkSearch-ApiKey header, so one key
            // must be valid for the field, indexing and search hosts.
            this.baseClient = new Lazy<HttpClient>(() => httpClientProvider.GetHttpClient(new Uri(baseFieldUrl), new[] { new KeyValuePair<string, string>("X-HawkSearch-ApiKey", hawksearchApiKey) }));
            this.indexingClient = new Lazy<HttpClient>(() => httpClientProvider.GetHttpClient(new Uri(baseIndexingUrl), new[] { new KeyValuePair<string, string>("X-HawkSearch-ApiKey", hawksearchApiKey) }));
            this.searchClient = new Lazy<HttpClient>(() => httpClientProvider.GetHttpClient(new Uri(baseSearchUrl), new[] { new KeyValuePair<string, string>("X-HawkSearch-ApiKey", hawksearchApiKey) }));
        }

        /// <summary>
        /// GETs the current index. On success the body is deserialized and Success is forced to
        /// true. On failure the body is not read and only HttpResponse is set, so Success stays at
        /// its default.
        /// </summary>
        public async Task<CurrentIndexModel> GetCurrentIndexAsync()
        {
            var response = await this.indexingClient.Value.GetAsync($"api/v2/indexing/current").ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                var apiResponse = FromJsonString<CurrentIndexModel>(responseString);
                // Success is set here after deserializing, so whatever the JSON held for it is
                // overwritten.
                apiResponse.Success = true;
                apiResponse.HttpResponse = response;

                return apiResponse;
            }
            else
            {
                var apiResponse = new CurrentIndexModel
                                  {
                                      HttpResponse = response,
                                  };

                return apiResponse;
            }
        }

        /// <summary>
        /// POSTs the index name to set-current. The reading pattern is the reverse of
        /// GetCurrentIndexAsync: a success returns without reading the body, while a failure
        /// deserializes the body into the model to carry the service's error details.
        /// </summary>
        public async Task<SetCurrentIndexModel> SetCurrentIndexAsync(string indexName)
        {
            var requestData = new SetCurrentIndexRequest
                              {
                                  IndexName = indexName,
                              };

            var requestDataString = ToStringJson(requestData);
            var requestDataStringContent = new StringContent(requestDataString, Encoding.UTF8, "application/json");

            var response = await this.indexingClient.Value.PostAsync("api/v2/indexing/set-current", requestDataStringContent).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                var setIndexResponse = new SetCurrentIndexModel
                                       {
                                           Success = true,
                                           HttpResponse = response,
                                       };

                return setIndexResponse;
            }
            else
            {
                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                // On an error status the service's body becomes the returned model. Success is not
                // set on this path, so it comes from the JSON or from the model's default.
                var setIndexResponse = FromJsonString<SetCurrentIndexModel>(responseString);
                setIndexResponse.HttpResponse = response;

                return setIndexResponse;
            }
        }

        /// <summary>
        /// GETs all index names. Success and failure are handled as in GetCurrentIndexAsync: only a
        /// success status reads and deserializes the body.
        /// </summary>
        public async Task<GetIndexListModel> GetIndexListAsync()
        {
            var response = await this.indexingClient.Value.GetAsync($"api/v2/indexing").ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                var apiResponse = FromJsonString<GetIndexListModel>(responseString);
                apiResponse.Success = true;
                apiResponse.HttpResponse = response;

                return apiResponse;
            }
            else
            {
                var apiResponse = new GetIndexListModel
                                  {
                                      HttpResponse = response,
                                  };

                return apiResponse;
            }
        }

        /// <summary>
        /// Reuses the SetCurrentIndexRequest shape only to send an IndexName. The response is not
        /// inspected, so the caller gets no status back and an error status raises nothing.
        /// </summary>
        public async Task RebuildIndexAsync(string indexName)
        {
            var requestData = new SetCurrentIndexRequest
                              {
                                  IndexName = indexName,
                              };

            var requestDataString = ToStringJson(requestData);
            var requestDataStringContent = new StringContent(requestDataString, Encoding.UTF8, "application/json");

            await this.indexingClient.Value.PostAsync("api/v2/indexing/rebuild-all", requestDataStringContent).ConfigureAwait(false);
        }

        /// <summary>
        /// Runs three steps in order: add fields that the service lacks, delete every index but the
        /// current one, then create a new index. The result only reports whether the last step, or
        /// reading the current index, succeeded. Field creation failures are logged, not returned.
        /// </summary>
        public async Task<CreateIndexResult> CreateIndexAsync(CreateSearchIndexDescriptor indexDescriptor)
        {
            LogHelper.For(this).Info("Adding/Updating Fields of Search Provider.");

            var currentFieldList = await GetCurrentFieldListAsync().ConfigureAwait(false);
            // Fields are matched by exact, case-sensitive Name. For example, with descriptor
            // fields A, B, C and service fields B, only A and C are created. The query is
            // deferred, so Count() in the log below and the foreach each run it again.
            var createFieldList = indexDescriptor.FieldModelList.Where(newField => !currentFieldList.FieldList.Any(currentField => newField.Name == currentField.Name));

            LogHelper.For(this).Info($"Adding Fields to Hawksearch. indexDescriptor.FieldModelList.Count: {indexDescriptor.FieldModelList.Count}.");
            LogHelper.For(this).Info($"Adding Fields to Hawksearch. currentFieldList.Count: {currentFieldList.FieldList.Count()}.");
            LogHelper.For(this).Info($"Adding Fields to Hawksearch. createFieldList.Count: {createFieldList.Count()}.");

            foreach (var createField in createFieldList)
            {
                // A blank label falls back to the field name. This changes the FieldModel objects
                // inside the caller's descriptor.
                createField.Label = createField.Label.IsNotBlank() ? createField.Label : createField.Name;

                // CreateFieldAsync only logs a failure, so one rejected field does not stop the
                // rest or the creation of the index.
                await CreateFieldAsync(createField).ConfigureAwait(false);
            }

            LogHelper.For(this).Info("Creating Index.");
            // If the index list cannot be read, the delete step is skipped entirely and a new
            // index is still created.
            var indexList = await GetIndexListAsync().ConfigureAwait(false);
            if (indexList.Success)
            {
                // Delete every index except the current one
                var currentIndex = await GetCurrentIndexAsync().ConfigureAwait(false);
                // Without the current index name, the code cannot tell which index to keep, so it
                // returns before deleting or creating anything. IsValid stays at its default and
                // only DebugInformation is filled.
                if (!currentIndex.Success)
                {
                    var createIndexResult = new CreateIndexResult
                                            {
                                                DebugInformation = currentIndex.Message,
                                            };

                    return createIndexResult;
                }

                var currentIndexName = currentIndex.IndexName;
                // For example, with indices a, b, c and current index b, this deletes a and c.
                // DeleteIndexAsync throws on a failed delete; that exception leaves this method,
                // skipping the remaining deletes and the new index.
                var indexToDelete = indexList.IndexNames.Where(a => a != currentIndexName);

                foreach (var index in indexToDelete)
                {
                    await DeleteIndexAsync(index).ConfigureAwait(false);
                }
            }

            // Calls the private parameterless overload, which does the actual create request.
            var result = await CreateIndexAsync().ConfigureAwait(false);
            if (result.Success)
            {
                var createIndexResult = new CreateIndexResult
                                        {
                                            IsValid = true,
                                            IndexName = result.IndexName,
                                        };
                return createIndexResult;
            }

            // Failed:
            {
                var createIndexResult = new CreateIndexResult
                                        {
                                            DebugInformation = result.Message,
                                        };

                return createIndexResult;
            }
        }

        /// <summary>
        /// GETs every field defined on the service. A success returns the list with Success true. A
        /// failure parses the body as ErrorResponseModel and copies only its Message.
        /// </summary>
        private async Task<GetFieldListModel> GetCurrentFieldListAsync()
        {
            var response = await this.baseClient.Value.GetAsync($"api/v9/Field").ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                var fieldList = FromJsonString<List<HawksearchFieldModel>>(responseString);

                return new GetFieldListModel { FieldList = fieldList, Success = true, HttpResponse = response, };
            }

            var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            var errorResult = FromJsonString<ErrorResponseModel>(content);

            return new GetFieldListModel { Message = errorResult.Message, HttpResponse = response, };
        }

        /// <summary>
        /// POSTs one field definition. Analyzer and SearchAnalyzer are cleared first; because
        /// ToStringJson ignores nulls, they are left out of the JSON entirely. This mutates the
        /// caller's FieldModel. Errors are logged with the field name and never thrown.
        /// </summary>
        private async Task CreateFieldAsync(FieldModel fieldModel)
        {
            fieldModel.Analyzer = null;
            fieldModel.SearchAnalyzer = null;

            var requestData = ToStringJson(fieldModel);
            var requestDataStringContent = new StringContent(requestData, Encoding.UTF8, "application/json");

            var response = await this.baseClient.Value.PostAsync($"api/v9/Field", requestDataStringContent).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                LogHelper.For(this).Info("Successfully Created Hawksearch Field.");

                return;
            }

            {
                // Failed:
                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                var errorResult = FromJsonString<ErrorResponseModel>(content);

                LogHelper.For(this).Error($"Failed Hawksearch Field Created: {fieldModel.Name} | {errorResult.Message}");
            }
        }

        /// <summary>
        /// POSTs a default CreateIndexModel, whose serialized shape depends on that model's
        /// defaults. The body is read and deserialized before the status is checked, so both paths
        /// can use it. On failure only its Message is copied into a fresh model, leaving Success at
        /// its default.
        /// </summary>
        private async Task<CreateIndexResponseModel> CreateIndexAsync()
        {
            var createIndexRequest = new CreateIndexModel();
            var createIndexRequestString = ToStringJson(createIndexRequest);
            var createIndexStringContent = new StringContent(createIndexRequestString, Encoding.UTF8, "application/json");

            var response = await this.indexingClient.Value.PostAsync($"api/v2/indexing/create", createIndexStringContent).ConfigureAwait(false);

            var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            var apiResponse = FromJsonString<CreateIndexResponseModel>(responseString);
            if (response.IsSuccessStatusCode)
            {
                apiResponse.Success = true;
                apiResponse.HttpResponse = response;

                return apiResponse;
            }

            return new CreateIndexResponseModel
                   {
                       Message = apiResponse.Message,
                       HttpResponse = response,
                   };
        }

        /// <summary>
        /// The index name is placed into the URL path as given. Any non-success status throws a
        /// plain Exception naming the index.
        /// </summary>
        public async Task DeleteIndexAsync(string indexName)
        {
            var result = await this.indexingClient.Value.DeleteAsync($"api/v2/indexing/{indexName}").ConfigureAwait(false);

            if (!result.IsSuccessStatusCode)
            {
                throw new Exception($"Failed to delete: {indexName}");
            }
        }

        /// <summary>
        /// Deletes all documents matching a query, in batches, from the index that is current when
        /// the method starts. Each pass searches page 1 for up to 125 hits, deletes them, and
        /// searches again; deleted documents drop out of the results, so page 1 keeps moving
        /// forward. The loop stops on a failed search, no hits, a failed delete, or a first hit
        /// that repeats.
        /// </summary>
        public async Task DeleteByQueryAsync(string query)
        {
            string prevDocId = null;

            // The current index is read once, so every batch targets the same index even if
            // another caller switches the current index during the loop.
            var currentIndex = await GetCurrentIndexAsync().ConfigureAwait(false);

            // Always page 1: the next batch comes from the same page once the previous hits are
            // gone. Null facets leave FacetSelections out of the request.
            var items = await RunSearchAsync<HawksearchModel>(query, null, null, null, 1, 125).ConfigureAwait(false);
            while (items.Success && items.Results.Any())
            {
                // The same first DocId on two passes means the last delete did not remove it from
                // the search results. Stopping here keeps the loop from repeating the same batch
                // forever.
                if (items.Results.First().DocId == prevDocId)
                {
                    break;
                }

                // DeleteManyAsync sends only the documents that implement ISearchObject; the first
                // failed batch ends the loop.
                if (!(await DeleteManyAsync(items.Results.Select(o => o.Document), currentIndex.IndexName).ConfigureAwait(false)).IsValid)
                {
                    break;
                }

                prevDocId = items.Results.First().DocId;
                items = await RunSearchAsync<HawksearchModel>(query, null, null, null, 1, 125).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Returns the deserialized object as is. Callers set Success and HttpResponse on it
        /// afterwards.
        /// </summary>
        private T FromJsonString<T>(string serializedString) => JsonConvert.DeserializeObject<T>(serializedString);

        /// <summary>
        /// Null properties are left out of every request body. Clearing a property, such as the
        /// analyzers in CreateFieldAsync or a null MaxPerPage in RunSearchAsync, therefore removes
        /// it from the JSON.
        /// </summary>
        private string ToStringJson(object obj) => JsonConvert.SerializeObject(obj, new JsonSerializerSettings
                                                                                    {
                                                                                        NullValueHandling = NullValueHandling.Ignore,
                                                                                    });

        /// <summary>
        /// POSTs the items with their target index name to index-items. A success converts the
        /// service's body with ToSearchBulkResponse. An error status returns IsValid false with an
        /// empty summary and item list. Network or serialization exceptions are logged and rethrown
        /// wrapped with the index name, unlike DeleteManyAsync, which returns a model instead.
        /// </summary>
        public async Task<Shared.ISearchBulkResponse> IndexManyAsync<T>(IEnumerable<T> items, string indexName, string indexType)
        {
            try
            {
                var requestData = new HawkserachIndexItemsRequestModel<T>
                                  {
                                      IndexName = indexName,
                                      Items = items,
                                  };

                var requestDataString = ToStringJson(requestData);
                var requestDataStringContent = new StringContent(requestDataString, Encoding.UTF8, "application/json");

                var response = await this.indexingClient.Value.PostAsync("api/v2/indexing/index-items", requestDataStringContent).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var bulkResponse = FromJsonString<HawkserachIndexItemsResponseModel>(responseString);
                    bulkResponse.HttpResponse = response;

                    return bulkResponse.ToSearchBulkResponse();
                }

                return new SearchBulkResponseModel
                       {
                           IsValid = false,
                           Summary = new HawkserachIndexItemsSummary(),
                           Items = new List<HawksearchItemResponse>(),
                           Message = "Indexing response is not successful.",
                           HttpResponse = response,
                       };
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error("Failed to Insert Many Items.", ex);

                throw new Exception($"Failed to index: {indexName}", ex);
            }
        }

        /// <summary>
        /// A null or empty collection returns right away, with only Message set and no request
        /// sent. IsValid keeps its default in that case.
        /// </summary>
        public async Task<Shared.ISearchBulkResponse> DeleteManyAsync<T>(IEnumerable<T> items, string indexName)
        {
            if (items is null || !items.Any())
            {
                return new SearchBulkResponseModel
                       {
                           Message = "empty collection",
                       };
            }

            try
            {
                // Items that do not implement ISearchObject are dropped silently. If none do, the
                // request still goes out with an empty Ids list. The Ids query is deferred and
                // runs when ToStringJson serializes it.
                var requestData = new HawkserachDeleteItemsRequestModel
                                  {
                                      IndexName = indexName,
                                      Ids = items.Where(o => o is ISearchObject).Select(o => ((ISearchObject)o).Id),
                                  };

                var requestDataString = ToStringJson(requestData);
                var requestDataStringContent = new StringContent(requestDataString, Encoding.UTF8, "application/json");

                var response = await this.indexingClient.Value.PostAsync("api/v2/indexing/delete-items", requestDataStringContent).ConfigureAwait(false);

                // The status code is not checked. The body is deserialized and converted whatever
                // the status, so the result depends on what ToSearchBulkResponse makes of the
                // service's reply.
                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                var apiResponse = FromJsonString<HawkserachIndexItemsResponseModel>(responseString);
                apiResponse.HttpResponse = response;

                return apiResponse.ToSearchBulkResponse();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into a result whose Message is "exception";
                // nothing is rethrown.
                LogHelper.For(this).Error("Failed to Delete Many Items.", ex);

                return new SearchBulkResponseModel
                       {
                           Message = "exception",
                       };
            }
        }

        /// <summary>
        /// Sends one search with an empty keyword, up to 50 results and no page number, and returns
        /// only the documents. Unlike RunSearchAsync, it does not check QueryValidationErrors. An
        /// error status gives an empty list.
        /// </summary>
        public async Task<IEnumerable<T>> FakeSearchAsync<T>(string query)
        {
            var requestData = new SearchRequest
                              {
                                  ClientGuid = this.hawksearchClientGuid,
                                  Keyword = string.Empty,
                                  MaxPerPage = 50,
                                  Query = query,
                              };

            var requestDataString = ToStringJson(requestData);
            var requestDataStringContent = new StringContent(requestDataString, Encoding.UTF8, "application/json");

            var response = await this.searchClient.Value.PostAsync("api/v2/search", requestDataStringContent).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                var searchResult = FromJsonString<SearchResult<T>>(responseString);

                return searchResult.Results.Select(a => a.Document);
            }

            {
                // Failed:
                var errorContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                var errorResult = FromJsonString<ErrorResponseModel>(errorContent);

                return new List<T>();
            }
        }

        /// <summary>
        /// Core search call used by DeleteByQueryAsync and the three type-specific searches. Null
        /// keyword and searchWithin become empty strings. A maxPerPage of zero or less becomes
        /// null, which ToStringJson then omits, leaving the page size to the service.
        /// </summary>
        private async Task<SearchResult<T>> RunSearchAsync<T>(string query, string keyword, string searchWithin, Dictionary<string, string[]> facets = null, int page = 1, int maxPerPage = 50, string sortBy = null, string paginationSetCode = null)
            where T : ISearchObject
        {
            var requestData = new SearchRequest()
            {
                ClientGuid = this.hawksearchClientGuid,
                Keyword = keyword ?? string.Empty,
                SearchWithin = searchWithin ?? string.Empty,
                MaxPerPage = maxPerPage > 0 ? maxPerPage : (int?)null,
                PageNo = page,
                Query = query,
                FacetSelections = facets,
                SortBy = sortBy,
                PaginationSetCode = paginationSetCode,
            };

            var requestDataString = ToStringJson(requestData);
            var requestDataStringContent = new StringContent(requestDataString, Encoding.UTF8, "application/json");

            var response = await this.searchClient.Value.PostAsync("api/v2/search", requestDataStringContent).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // On a valid response the deserialized result is returned unchanged, so its
                // Success value comes from the body or the model's defaults, not from this method.
                var searchResult = FromJsonString<SearchResult<T>>(responseString);

                // A query the service rejects still comes back with a success status, but lists
                // QueryValidationErrors. It is logged with its inputs and reported as Success
                // false.
                if (searchResult.QueryValidationErrors != null && searchResult.QueryValidationErrors.Count > 0)
                {
                    LogHelper.For(this).Error($"Failed Hawksearch Search: Keyword='{keyword}' | SearchWithin='{searchWithin}' | Query='{query}' | Errors=[{string.Join(", ", searchResult.QueryValidationErrors)}]");

                    return new SearchResult<T>
                           {
                               Success = false,
                           };
                }

                LogHelper.For(this).Debug($"Hawksearch Search: Keyword='{keyword}' | SearchWithin='{searchWithin}' | Query='{query}'");

                return searchResult;
            }

            // Error statuses return Success false without logging. The caller's DebugInformation
            // points to the logs, but only rejected queries are logged.
            return new SearchResult<T>
                   {
                       Success = false,
                   };
        }

        /// <summary>
        /// Builds one query string from the request and dispatches on indexType. A function-score
        /// query takes its query string from FunctionQuery, and its keyword and searchWithin from
        /// that query's first sub-query. Any other query uses Query.Query, or the nested
        /// FunctionScore query when one is present. A PostFilter is then ANDed in, and a type
        /// filter is put in front.
        /// </summary>
        public async Task<ISearchResponse<T>> SearchAsync<T>(Type indexType, ISearchRequest<T> searchRequest)
            where T : class, Shared.ISearchObject
        {
            var searchWithin = this.GetSearchWithin(searchRequest);
            var keyword = searchRequest.Query?.Keyword;
            var hawksearchQuery = string.Empty;

            if (searchRequest.Query is HawksearchFunctionScoreQuery funcSearchRequest)
            {
                hawksearchQuery = funcSearchRequest.FunctionQuery.Query;

                var searchWithinQuery = funcSearchRequest.FunctionQuery.Queries?.FirstOrDefault();
                keyword = searchWithinQuery?.Keyword;
                // searchWithin is looked up again inside the first sub-query's own Queries,
                // replacing the value taken from the outer request.
                searchWithin = this.GetSearchWithin(searchWithinQuery);
            }
            else if (searchRequest.Query != null)
            {
                hawksearchQuery = searchRequest.Query.Query;

                if (searchRequest.Query.FunctionScore?.Query != null)
                {
                    hawksearchQuery = searchRequest.Query.FunctionScore?.Query.Query;
                }
            }

            if (searchRequest.PostFilter != null)
            {
                if (!hawksearchQuery.IsBlank())
                {
                    // For example, query "brand:acme" and post filter "size:10" give "(brand:acme
                    // AND size:10)".
                    hawksearchQuery = "(" + hawksearchQuery + " AND " + searchRequest.PostFilter.Query + ")";
                }
                else
                {
                    hawksearchQuery = searchRequest.PostFilter.Query;
                }
            }

            // A blank query adds nothing. Otherwise, for a product search the example above
            // becomes "type.keyword: product AND (brand:acme AND size:10)".
            var queryClause = hawksearchQuery.IsBlank() ? string.Empty : " AND " + hawksearchQuery;

            if (indexType == typeof(HawksearchProduct))
            {
                // Only the product search receives the keyword computed here. The category and
                // content searches read searchRequest.Query?.Keyword themselves, so the
                // function-score keyword override does not reach them.
                return await this.ProductSearchAsync(searchRequest, "type.keyword: product" + queryClause, keyword, searchWithin).ConfigureAwait(false);
            }

            if (indexType == typeof(HawksearchCategory))
            {
                return await this.CategorySearchAsync(searchRequest, "type.keyword: category" + queryClause, searchWithin).ConfigureAwait(false);
            }

            if (indexType == typeof(HawksearchContent))
            {
                return await this.ContentSearchAsync(searchRequest, "type.keyword: content" + queryClause, searchWithin).ConfigureAwait(false);
            }

            // Any other index type gives an invalid response and sends no request.
            return new HawksearchSearchResponse<T>
                   {
                       IsValid = false,
                   };
        }

        /// <summary>
        /// Serializes the shared request object with the same null-ignoring settings. This is not
        /// the SearchRequest body that RunSearchAsync actually posts.
        /// </summary>
        public async Task<string> ToRawRequestAsync<T>(ISearchRequest<T> searchRequest)
            where T : class, Shared.ISearchObject =>
            await Task.Run(() => ToStringJson(searchRequest)).ConfigureAwait(false);

        /// <summary>
        /// Passes Page, Size, SortBy and PaginationSetCode straight through, unlike the category
        /// and content searches, which derive the page from From and Size. A document that is not a
        /// T becomes null, through the as cast, in both hits and documents.
        /// </summary>
        private async Task<ISearchResponse<T>> ProductSearchAsync<T>(ISearchRequest<T> searchRequest, string hawksearchQuery, string keyword, string searchWithin)
            where T : class, Shared.ISearchObject
        {
            var facets = this.GetFacetFields(searchRequest);

            var response = await this.RunSearchAsync<HawksearchProduct>(hawksearchQuery, keyword, searchWithin, facets, searchRequest.Page, searchRequest.Size, searchRequest.SortBy, searchRequest.PaginationSetCode).ConfigureAwait(false);
            if (response.Success)
            {
                var hits = new List<ISearchHit<T>>();
                var documents = new List<T>();
                foreach (var document in response.Results)
                {
                    hits.Add(new SearchHit<T>
                             {
                                 Score = document.Score,
                                 Source = document.Document as T,
                             });

                    documents.Add(document.Document as T);
                }

                // Facets are keyed by name without regard to case. Each facet becomes a nested
                // container with one item per facet value, using the value's label and count.
                var aggregations = new AggregationContainer<T>(StringComparer.OrdinalIgnoreCase);
                foreach (var facet in response.Facets)
                {
                    aggregations[facet.Name] = new AggregationContainer<T>
                                               {
                                                   Items = facet.Values.Select(a => new SearchAggregateItem<T>
                                                                                    {
                                                                                        Key = a.Label,
                                                                                        DocCount = a.Count,
                                                                                    }).ToList<ISearchAggregateItem<T>>(),
                                               };
                }

                // Only the product search copies Sorting and Pagination into the response. Total
                // is read from Pagination.NofResults in all three searches.
                var parsedResponse = new HawksearchSearchResponse<T>
                                     {
                                         IsValid = response.Success,
                                         Hits = hits,
                                         Documents = documents,
                                         Total = response.Pagination.NofResults,
                                         Aggregations = aggregations,
                                         Sorting = response.Sorting,
                                         Pagination = response.Pagination,
                                     };

                return parsedResponse;
            }

            return new HawksearchSearchResponse<T>
                   {
                       IsValid = false,
                       DebugInformation = "Failure in Running Product Search. Check Logs for more details.",
                   };
        }

        /// <summary>
        /// Sends facets and a page derived from From and Size, but no sort or pagination set code.
        /// </summary>
        private async Task<ISearchResponse<T>> CategorySearchAsync<T>(ISearchRequest<T> searchRequest, string hawksearchQuery, string searchWithin)
            where T : class, Shared.ISearchObject
        {
            var facets = this.GetFacetFields(searchRequest);
            var page = GetPage(searchRequest);

            var response = await this.RunSearchAsync<HawksearchCategory>(hawksearchQuery, searchRequest.Query?.Keyword, searchWithin, facets, page, searchRequest.Size).ConfigureAwait(false);
            if (response.Success)
            {
                var hits = new List<ISearchHit<T>>();
                var documents = new List<T>();
                foreach (var document in response.Results)
                {
                    hits.Add(new SearchHit<T>
                             {
                                 Score = document.Score,
                                 Source = document.Document as T,
                             });

                    documents.Add(document.Document as T);
                }

                // Unlike the product search, aggregations are flat: one item per facet, with Key
                // set to the facet's Field and DocCount set to its MaxCount. Individual facet
                // values are not included.
                var aggregations = response.Facets.Select(a => new SearchAggregateItem<T>
                                                                {
                                                                    DocCount = a.MaxCount,
                                                                    Key = a.Field,
                                                                });

                var parsedResponse = new HawksearchSearchResponse<T>
                                     {
                                         IsValid = response.Success,
                                         Hits = hits,
                                         Documents = documents,
                                         Total = response.Pagination.NofResults,
                                         Aggregations = new AggregationContainer<T>
                                                        {
                                                            Items = aggregations.ToList<ISearchAggregateItem<T>>(),
                                                        },
                                     };

                return parsedResponse;
            }

            return new HawksearchSearchResponse<T>
                   {
                       IsValid = false,
                       DebugInformation = "Failure in Running Category Search. Check Logs for more details.",
                   };
        }

        /// <summary>
        /// Sends no facet selections, but still maps any facets the service returns, in the same
        /// way as the product search.
        /// </summary>
        private async Task<ISearchResponse<T>> ContentSearchAsync<T>(ISearchRequest<T> searchRequest, string hawksearchQuery, string searchWithin)
            where T : class, Shared.ISearchObject
        {
            // The page is computed from the request's own Size, not from pageSize. With From 40
            // and Size 20 the page is 3, while 100 results are asked per page.
            var page = GetPage(searchRequest);
            // For example, Size 20 becomes 100, while Size 250 stays 250.
            var pageSize = searchRequest.Size < 100 ? 100 : searchRequest.Size;  // Hawksearch requires more for Autocomplete to work well: Hardcode to 100.

            var response = await this.RunSearchAsync<HawksearchContent>(hawksearchQuery, searchRequest.Query?.Keyword, searchWithin, null, page, pageSize).ConfigureAwait(false);
            if (response.Success)
            {
                var hits = new List<ISearchHit<T>>();
                var documents = new List<T>();
                foreach (var document in response.Results)
                {
                    hits.Add(new SearchHit<T>
                             {
                                 Score = document.Score,
                                 Source = document.Document as T,
                             });

                    documents.Add(document.Document as T);
                }

                // No case-insensitive comparer is passed here, unlike the product search, so facet
                // name lookups use the container's default comparer.
                var aggregations = new AggregationContainer<T>();
                foreach (var facet in response.Facets)
                {
                    aggregations[facet.Name] = new AggregationContainer<T>
                                               {
                                                   Items = facet.Values.Select(a => new SearchAggregateItem<T>
                                                                                    {
                                                                                        Key = a.Label,
                                                                                        DocCount = a.Count,
                                                                                    }).ToList<ISearchAggregateItem<T>>(),
                                               };
                }

                var parsedResponse = new HawksearchSearchResponse<T>
                                     {
                                         IsValid = response.Success,
                                         Hits = hits,
                                         Documents = documents,
                                         Total = response.Pagination.NofResults,
                                         Aggregations = aggregations,
                                     };

                return parsedResponse;
            }

            return new HawksearchSearchResponse<T>
                   {
                       IsValid = false,
                       DebugInformation = "Failure in Running Content Search. Check Logs for more details.",
                   };
        }

        /// <summary>
        /// Turns an offset and page size into a 1-based page number. A Size of 0 returns page 0
        /// instead of dividing by zero.
        /// </summary>
        private static int GetPage<T>(ISearchRequest<T> searchRequest)
            where T : ISearchObject
        {
            var from = searchRequest.From;

            var size = searchRequest.Size;
            if (size == 0)
            {
                return 0;
            }

            // The division is integer division before the cast, so Floor changes nothing. From 0
            // and Size 10 give page 1, From 20 gives 3, and From 25 gives 35 / 10 = 3.
            var page = (int)Math.Floor((decimal)((from + size) / size));
            return page;
        }

        /// <summary>
        /// Builds FacetSelections, mapping each field name to its selected values. No aggregations
        /// gives null, so the key is left out of the request. A top-level "facet" aggregation takes
        /// a separate path. Otherwise the nested aggregations of every entry are flattened and read
        /// as term aggregations.
        /// </summary>
        private Dictionary<string, string[]> GetFacetFields<T>(ISearchRequest<T> searchRequest)
            where T : ISearchObject
        {
            if (searchRequest.Aggregations == null)
            {
                return null;
            }

            if (searchRequest.Aggregations.TryGetValue("facet", out var facetAgg))
            {
                if (facetAgg.Filter.Aggregations.TryGetValue("facet", out var termAgg))
                {
                    // The type must match exactly; a subclass of
                    // TermAggregationContainerDescriptor<T> fails this check and ends up in the
                    // empty dictionary below.
                    if (termAgg.GetType() == typeof(TermAggregationContainerDescriptor<T>))
                    {
                        return new Dictionary<string, string[]>
                               {
                                   { ((TermAggregationContainerDescriptor<T>)termAgg).Field, new[] { string.Empty } },
                               };
                    }
                }

                // A "facet" aggregation without a matching term aggregation gives no selections.
                // The flattening branch below is not tried.
                return new Dictionary<string, string[]>();
            }

            var facets = searchRequest.Aggregations
                                      .SelectMany(a => a.Value)
                                      .Select(a => a.Value as TermAggregationContainerDescriptor<T>);

            // Each value is the term aggregation's filter query, then the request's query, then an
            // empty string. ToDictionary throws ArgumentException if two aggregations use the same
            // field.
            return facets
                .Select(a => new KeyValuePair<string, string[]>(a.Field, new[] { a.Filter?.Filter?.Query ?? searchRequest.Query?.Query ?? string.Empty }))
                .ToDictionary(a => a.Key, a => a.Value);
        }

        /// <summary>
        /// Reads the search-within keyword from the request's top-level query.
        /// </summary>
        private string GetSearchWithin<T>(ISearchRequest<T> searchRequest)
            where T : class, Shared.ISearchObject
        {
            return this.GetSearchWithin(searchRequest.Query);
        }

        /// <summary>
        /// Returns the Keyword of the first sub-query named "Query_SearchWithin". Returns null when
        /// the query, its Queries list or such a sub-query is missing; RunSearchAsync then sends an
        /// empty string.
        /// </summary>
        private string GetSearchWithin(SearchQuery searchQuery)
        {
            if (searchQuery == null)
            {
                return null;
            }

            if (searchQuery.Queries == null)
            {
                return null;
            }

            var searchWithinQuery = searchQuery.Queries.FirstOrDefault(x => x.Name == "Query_SearchWithin");

            return searchWithinQuery?.Keyword;
        }
    }
}
