/*
 * Wraps one NEST ElasticClient per index type ("product", "category", "content",
 * "dynamicpersonalizationevent") behind a shared search abstraction. Each client is built lazily
 * on first use from a server URL app setting, and its default index is a prefix derived from the
 * database name in the current connection string plus "_" and the index type. Search requests are
 * translated into NEST SearchDescriptors carrying the query, post filter, sort, paging,
 * aggregations and, for products, phrase suggestions. They are sent to the matching index, and the
 * NEST responses are mapped back into shared hits, documents, totals, aggregation buckets and
 * suggestions. Aggregations are translated by two GetAggregations overloads: the request-level one
 * wraps entries in filter aggregations, and the static recursive one handles nested trees. All
 * clients and derived settings are static, so every instance of this class shares them for the
 * life of the process.
 */
namespace Jalnotec.Search.ElasticsearchV7.Client
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using global::Elasticsearch.Net;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Search.ElasticsearchV7.Client.Models;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Content;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product;
    using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query;
    using Jalnotec.Search.ElasticsearchV7.Models;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.DocumentTypes.Category;
    using Jalnotec.Search.Shared.DocumentTypes.Content;
    using Jalnotec.Search.Shared.DocumentTypes.Product;
    using Jalnotec.Search.Shared.Model;
    using Jalnotec.Search.Shared.Model.Aggregation;
    using Jalnotec.Search.Shared.Model.Suggesters;
    using Nest;

    /// <summary>
    /// Provides a facade layer on top of low level Nest ElasticClient.
    /// </summary>
    public class ElasticsearchClient : IElasticsearchClient
    {
        /// <summary>
        /// App setting key read by ServerUrl; CreateElasticClient also names it in its error
        /// message when the value is blank.
        /// </summary>
        private const string SearchUrlSettingName = "ElasticsearchNextServerUrl";
        /// <summary>
        /// Fifteen minutes, used by GetDefaultSettings whenever the caller passes no explicit
        /// request timeout.
        /// </summary>
        private static readonly TimeSpan DefaultRequestTimeout = new TimeSpan(0, minutes: 15, seconds: 0);

        /// <summary>
        /// Read on the first client creation and then cached by Lazy for the process, so later
        /// changes to the setting are not picked up without a restart.
        /// </summary>
        private static readonly Lazy<string> ServerUrl = new Lazy<string>(
            () => AppSettingProvider.Current[SearchUrlSettingName]);

        /// <summary>
        /// Index prefix: every run of characters outside 0-9, a-z and A-Z in the database name
        /// becomes a single underscore, and the result is lowercased. For example, "Shop-Db.Main"
        /// becomes "Shop_Db_Main" and then "shop_db_main".
        /// </summary>
        private static readonly Lazy<string> IndexAlias = new Lazy<string>(() =>
        {
            var firstOne = new SqlConnectionStringBuilder(ConnectionStringProvider.Current.ConnectionString);
            return (Regex.Replace(firstOne.InitialCatalog, "[^0-9a-zA-Z]+", "_") ?? string.Empty).ToLower();
        });

        /// <summary>
        /// Each client is created at most once, on first access through NestElasticClient. With
        /// Lazy's default thread-safety mode, an exception from CreateElasticClient (for example, a
        /// blank URL) is cached and rethrown on every later access.
        /// </summary>
        private static readonly Lazy<IElasticClient> ElasticClientProduct = new Lazy<IElasticClient>(() =>
            CreateElasticClient("product"));

        private static readonly Lazy<IElasticClient> ElasticClientCategory = new Lazy<IElasticClient>(() =>
            CreateElasticClient("category"));

        private static readonly Lazy<IElasticClient> ElasticClientContent = new Lazy<IElasticClient>(() =>
            CreateElasticClient("content"));

        private static readonly Lazy<IElasticClient> ElasticClientDynamicPersonalizationEvent = new Lazy<IElasticClient>(() =>
            CreateElasticClient("dynamicpersonalizationevent"));

        /// <summary>
        /// Builds a client for one index type. Any failure, including the ArgumentException for a
        /// blank URL and a malformed URI from GetDefaultSettings, is logged and then rethrown to
        /// the Lazy wrapper that called it.
        /// </summary>
        private static IElasticClient CreateElasticClient(string indexType)
        {
            try
            {
                // Forcing ServerUrl.Value here is what triggers the first read of the app setting.
                if (ServerUrl.Value.IsBlank())
                {
                    throw new ArgumentException($"There is not currently a setting for '{SearchUrlSettingName}' in the AppSettings section of your web.config.");
                }

                return new ElasticClient(GetDefaultSettings(ServerUrl.Value, indexType));
            }
            catch (Exception ex)
            {
                // The log entry is written under the ElasticsearchIndex type, not this class, so
                // look for it there.
                LogHelper.ForType(typeof(ElasticsearchIndex)).Error("Failed to initialize ElasticsearchIndex", ex);
                throw;
            }
        }

        /// <summary>
        /// Settings shared by every client: a single-node pool on serverUrl, a timeout defaulting
        /// to 15 minutes, camelCased inferred field names, and a default index of prefix plus "_"
        /// plus indexType. For example, "shop_db_main" and "product" give "shop_db_main_product".
        /// Reading IndexAlias here also forces the connection-string lookup.
        /// </summary>
        internal static ConnectionSettings GetDefaultSettings(string serverUrl, string indexType, TimeSpan? requestTime = null, IConnection connection = null)
        {
            return new ConnectionSettings(new SingleNodeConnectionPool(new Uri(serverUrl)), connection)
                .RequestTimeout(requestTime ?? DefaultRequestTimeout)
                .DefaultFieldNameInferrer(o => o.ToCamelCase())
                .DefaultIndex(IndexAlias.Value + '_' + indexType);
        }

        /// <summary>
        /// Resolves a client by exact, case-sensitive name. "Product" or an unknown name throws
        /// NotSupportedException instead of falling back to a default client.
        /// </summary>
        public IElasticClient NestElasticClient(string indexType)
        {
            switch (indexType)
            {
                case "product":
                    return ElasticClientProduct.Value;
                case "category":
                    return ElasticClientCategory.Value;
                case "content":
                    return ElasticClientContent.Value;
                case "dynamicpersonalizationevent":
                    return ElasticClientDynamicPersonalizationEvent.Value;
                default:
                    throw new NotSupportedException($"{indexType} type is not supported by ElasticsearchV7 client");
            }
        }

        /// <summary>
        /// Returns only the shared prefix, not a per-type index name such as prefix_product;
        /// Task.Run just wraps an already computed value.
        /// </summary>
        public async Task<string> GetCurrentIndexNameAsync()
        {
            string name = IndexAlias.Value;
            return await Task.Run(() => name).ConfigureAwait(false);
        }

        /// <summary>
        /// Dispatches on exact type equality with the document classes; a subclass or any other
        /// type falls through. Only the product path adds exact total tracking, explain,
        /// suggestions and the aggregation fallbacks.
        /// </summary>
        public async Task<Jalnotec.Search.Shared.ISearchResponse<T>> SearchAsync<T>(Type indexType, Jalnotec.Search.Shared.ISearchRequest<T> searchRequest)
            where T : class, ISearchObject
        {
            if (indexType == typeof(ElasticsearchProduct))
            {
                return await RunProductSearchAsync(searchRequest).ConfigureAwait(false);
            }

            if (indexType == typeof(ElasticsearchCategory))
            {
                return await RunCategorySearchAsync(searchRequest).ConfigureAwait(false);
            }

            if (indexType == typeof(ElasticsearchContent))
            {
                return await RunContentSearchAsync(searchRequest).ConfigureAwait(false);
            }

            // Unsupported index types yield null instead of an exception, so callers must check
            // for null before reading the response.
            return null;
        }

        private async Task<Jalnotec.Search.Shared.ISearchResponse<T>> RunProductSearchAsync<T>(Jalnotec.Search.Shared.ISearchRequest<T> searchRequest)
            where T : class, ISearchObject
        {
            // The same dictionary is sent with the request and walked again below to read results,
            // so response keys line up with request keys.
            var aggregations = GetAggregations(searchRequest);
            var searchDescriptor = new SearchDescriptor<ElasticsearchProduct>();

            var sortDescriptor = new SortDescriptor<ElasticsearchProduct>();

            // Folds the requested sort fields in order into one descriptor; the first field is the
            // primary sort and later fields break ties.
            sortDescriptor = searchRequest.Sort?.Aggregate(sortDescriptor, (current, sortOrderField) => current.Field(sortOrderField.Field, sortOrderField.Order));

            // TrackTotalHits with no argument asks for an exact total; by default Elasticsearch 7
            // stops counting at 10,000. Query and post filter are taken only from
            // ElasticsearchSearchQuery instances; any other query type yields a null container.
            // The post filter is applied after aggregations, so facet counts ignore it.
            searchDescriptor
                .TrackTotalHits()
                .Query(o => (searchRequest.Query as ElasticsearchSearchQuery)?.QueryContainer)
                .Aggregations(aggregations)
                .Size(searchRequest.Size)
                .From(searchRequest.From)
                .Sort(o => sortDescriptor)
                .Explain(searchRequest.Explain)
                .PostFilter(o => (searchRequest.PostFilter as ElasticsearchSearchQuery)?.QueryContainer);

            // Phrase suggesters are attached to this same descriptor before it is sent; the
            // suggest conversion below depends on them.
            ConvertSuggest(searchRequest, searchDescriptor);

            var response = await NestElasticClient("product").SearchAsync<ElasticsearchProduct>(searchDescriptor).ConfigureAwait(false);

            // An invalid response becomes a result with IsValid false and the NEST debug text, and
            // no hits, documents or aggregations. Nothing is thrown.
            if (!response.IsValid)
            {
                return new ElasticsearchSearchResponse<T>
                {
                    IsValid = false,
                    DebugInformation = $"{nameof(ElasticsearchV7)}: Failure in Running Product Search. Elasticsearch response error. {response.DebugInformation}",
                };
            }

            var hits = new List<ISearchHit<T>>();
            var documents = new List<T>();

            // The cast with "as" gives null when T cannot hold an ElasticsearchProduct, so
            // Documents can then contain null entries.
            foreach (var hit in response.Hits)
            {
                hits.Add(new SearchHit<T>
                {
                    Score = hit.Score,
                    Source = hit.Source as T,
                    Explanation = GetExplanation(hit.Explanation),
                });

                documents.Add(hit.Source as T);
            }

            // Convert aggregations
            var aggregationResult = new AggregationContainer<T>(StringComparer.OrdinalIgnoreCase);

            // Only keys present in the request are read back. Results go into a case-insensitive
            // container, so "Color" and "color" address the same entry.
            foreach (var keyValuePair in aggregations ?? new AggregationDictionary())
            {
                // A null result means no plain buckets were found under this key, which sends the
                // code to the reverse-nested lookup below.
                var bucket = response.Aggregations.ToHitsTuples(keyValuePair.Key);

                aggregationResult[keyValuePair.Key] = new AggregationContainer<T>
                {
                    Items = bucket?.Select(a => new SearchAggregateItem<T>
                    {
                        Key = a.Item1,
                        DocCount = a.Item2,
                    }).ToList<ISearchAggregateItem<T>>(),
                };

                if (bucket == null)
                {
                    // term filter is not available
                    // try reverse nested path
                    var nestedPath = new List<string>();
                    // GetNestedPath collects every key of the request's sub-aggregation tree
                    // depth-first. For a filter whose children are "attrs" and then "parents", the
                    // list is ["attrs", "parents"], and the last key, "parents", names the
                    // reverse-nested level to read.
                    GetNestedPath(keyValuePair.Value?.Aggregations, ref nestedPath);

                    if (nestedPath.Any())
                    {
                        var reverseNestedBucket = response.Aggregations.ToReverseNestedHitsTuples(keyValuePair.Key, nestedPath.Last());

                        // Replaces the entry that had null Items; results now live one level down,
                        // under the last nested key.
                        aggregationResult[keyValuePair.Key] = new AggregationContainer<T>
                        {
                            Aggregations = new AggregationContainer <T>(),
                        };

                        var reverseNestedAggregationDescricptor = new ReverseNestedAggregationContainerDescriptor<T>
                        {
                            Items = reverseNestedBucket?.Select(a => new SearchAggregateItem<T>
                            {
                                Key = a.Item1,
                                DocCount = a.Item2,
                            }).ToList<ISearchAggregateItem<T>>(),
                        };

                        aggregationResult[keyValuePair.Key].Aggregations[nestedPath.Last()] = reverseNestedAggregationDescricptor;
                    }
                }

                // try fetch hits from top hits aggregations when there are no hits available
                if (bucket != null && hits.Count == 0)
                {
                    // Runs only while the main query has produced no hits. Once any aggregation
                    // contributes top hits, hits.Count is no longer zero and later aggregations
                    // are skipped. These hits are added to Hits only; Documents and Total are left
                    // unchanged.
                    var keyedBuckets = response.Aggregations.ToKeyedBuckets(keyValuePair.Key) ?? Enumerable.Empty<KeyedBucket<object>>();
                    foreach (var topHitsBucket in keyedBuckets)
                    {
                        if (topHitsBucket == null)
                        {
                            continue;
                        }

                        foreach (var topHitsBucketValue in topHitsBucket.Values)
                        {
                            // Only top_hits values inside a bucket supply hits; other
                            // sub-aggregates, such as max, are skipped.
                            if (!(topHitsBucketValue is TopHitsAggregate topHits))
                            {
                                continue;
                            }

                            foreach (var topHitHit in topHits.Hits<ElasticsearchProduct>())
                            {
                                hits.Add(new SearchHit<T>
                                {
                                    Score = topHitHit.Score,
                                    Source = topHitHit.Source as T,
                                    Explanation = GetExplanation(topHitHit.Explanation),
                                });
                            }
                        }
                    }
                }
            }

            // Convert suggestions
            Dictionary<string, ISearchSuggest<T>[]> suggest = null;
            // Suggest stays null, not empty, when the response carries no suggestions.
            if (response.Suggest?.Keys.Any() == true)
            {
                suggest = new Dictionary<string, ISearchSuggest<T>[]>();
                foreach (var key in response.Suggest.Keys)
                {
                    var suggestValues = response.Suggest[key];
                    // Each suggest entry becomes one SearchSuggest; only the score and text of
                    // each option are kept.
                    suggest[key] = suggestValues.Select(o => new SearchSuggest<T>
                    {
                        Options = o.Options.Select(x => new SearchSuggestOption<T>
                        {
                            Score = x.Score,
                            Text = x.Text,
                        }).ToList(),
                    }).ToArray();
                }
            }

            // Hits may contain top-hit fallbacks that Documents lacks. Total is narrowed from a
            // long to an int.
            return new ElasticsearchSearchResponse<T>
            {
                IsValid = response.IsValid,
                Hits = hits,
                Documents = documents,
                Total = (int)response.Total,
                Aggregations = aggregationResult,
                Suggest = suggest,
            };
        }

        /// <summary>
        /// Same pipeline as the product search, but with no exact total tracking, explain,
        /// suggestions, reverse-nested fallback or top-hits fallback.
        /// </summary>
        private async Task<Jalnotec.Search.Shared.ISearchResponse<T>> RunCategorySearchAsync<T>(Jalnotec.Search.Shared.ISearchRequest<T> searchRequest)
            where T : class, ISearchObject
        {
            var aggregations = GetAggregations(searchRequest);
            var searchDescriptor = new SearchDescriptor<ElasticsearchCategory>();

            var sortDescriptor = new SortDescriptor<ElasticsearchCategory>();

            sortDescriptor = searchRequest.Sort?.Aggregate(sortDescriptor, (current, sortOrderField) => current.Field(sortOrderField.Field, sortOrderField.Order));

            searchDescriptor
                .Query(o => (searchRequest.Query as ElasticsearchSearchQuery)?.QueryContainer)
                .Aggregations(aggregations)
                .Size(searchRequest.Size)
                .From(searchRequest.From)
                .Sort(o => sortDescriptor)
                .PostFilter(o => (searchRequest.PostFilter as ElasticsearchSearchQuery)?.QueryContainer);

            // Sent to the category client, whose default index is prefix_category.
            var response = await NestElasticClient("category").SearchAsync<ElasticsearchCategory>(searchDescriptor).ConfigureAwait(false);

            if (!response.IsValid)
            {
                return new ElasticsearchSearchResponse<T>
                {
                    IsValid = false,
                    DebugInformation = $"{nameof(ElasticsearchV7)}: Failure in Running Category Search. Elasticsearch response error. {response.DebugInformation}",
                };
            }

            var hits = new List<ISearchHit<T>>();
            var documents = new List<T>();

            foreach (var hit in response.Hits)
            {
                hits.Add(new SearchHit<T>
                {
                    Score = hit.Score,
                    Source = hit.Source as T,
                });

                documents.Add(hit.Source as T);
            }

            // Convert aggregations
            var aggregationResult = new AggregationContainer<T>(StringComparer.OrdinalIgnoreCase);

            // Each requested key is read back once; the filter wrapper created in GetAggregations
            // is resolved by the ToHitsTuples helper.
            foreach (var keyValuePair in aggregations ?? new AggregationDictionary())
            {
                // A key that resolves to no buckets here leaves Items null.
                var bucket = response.Aggregations.ToHitsTuples(keyValuePair.Key);

                aggregationResult[keyValuePair.Key] = new AggregationContainer<T>
                {
                    Items = bucket?.Select(a => new SearchAggregateItem<T>
                    {
                        Key = a.Item1,
                        DocCount = a.Item2,
                    }).ToList<ISearchAggregateItem<T>>(),
                };
            }

            return new ElasticsearchSearchResponse<T>
            {
                IsValid = response.IsValid,
                Hits = hits,
                Documents = documents,
                Total = (int)response.Total,
                Aggregations = aggregationResult,
            };
        }

        /// <summary>
        /// Same pipeline as the category search, except that each aggregation bucket also carries
        /// the top hits nested under it.
        /// </summary>
        private async Task<Jalnotec.Search.Shared.ISearchResponse<T>> RunContentSearchAsync<T>(Jalnotec.Search.Shared.ISearchRequest<T> searchRequest)
            where T : class, ISearchObject
        {
            var aggregations = GetAggregations(searchRequest);
            var searchDescriptor = new SearchDescriptor<ElasticsearchContent>();

            var sortDescriptor = new SortDescriptor<ElasticsearchContent>();

            sortDescriptor = searchRequest.Sort?.Aggregate(sortDescriptor, (current, sortOrderField) => current.Field(sortOrderField.Field, sortOrderField.Order));

            searchDescriptor
                .Query(o => (searchRequest.Query as ElasticsearchSearchQuery)?.QueryContainer)
                .Aggregations(aggregations)
                .Size(searchRequest.Size)
                .From(searchRequest.From)
                .Sort(o => sortDescriptor)
                .PostFilter(o => (searchRequest.PostFilter as ElasticsearchSearchQuery)?.QueryContainer);

            var response = await NestElasticClient("content").SearchAsync<ElasticsearchContent>(searchDescriptor).ConfigureAwait(false);

            if (!response.IsValid)
            {
                return new ElasticsearchSearchResponse<T>
                {
                    IsValid = false,
                    DebugInformation = $"{nameof(ElasticsearchV7)}: Failure in Running Content Search. Elasticsearch response error. {response.DebugInformation}",
                };
            }

            var hits = new List<ISearchHit<T>>();
            var documents = new List<T>();

            foreach (var hit in response.Hits)
            {
                hits.Add(new SearchHit<T>
                {
                    Score = hit.Score,
                    Source = hit.Source as T,
                });

                documents.Add(hit.Source as T);
            }

            // Convert aggregations
            var aggregationResult = new AggregationContainer<T>(StringComparer.OrdinalIgnoreCase);
            foreach (var keyValuePair in aggregations ?? new AggregationDictionary())
            {
                // Each tuple is a key, a document count and a map from sub-aggregation name to
                // top-hits aggregate; the map becomes TopHitAggregations on the bucket.
                var bucket = response.Aggregations.ToHitsTopHitsAggregateTuples(keyValuePair.Key);

                aggregationResult[keyValuePair.Key] = new AggregationContainer<T>
                {
                    Items = bucket.Select(a => new SearchAggregateItem<T>
                    {
                        Key = a.Item1,
                        DocCount = a.Item2,
                        TopHitAggregations = a.Item3?.ToDictionary(
                            topHits => topHits.Key,
                            topHits =>
                                new SearchTopHitsAggregate<T>
                                {
                                    Items = topHits.Value?.Hits<ElasticsearchContent>()?.Select(o =>
                                        new SearchHit<T>
                                        {
                                            Score = o.Score,
                                            Source = o.Source as T,
                                        })
                                }),
                    }).ToList<ISearchAggregateItem<T>>(),
                };
            }

            return new ElasticsearchSearchResponse<T>
            {
                IsValid = response.IsValid,
                Hits = hits,
                Documents = documents,
                Total = (int)response.Total,
                Aggregations = aggregationResult,
            };
        }

        /// <summary>
        /// Builds a descriptor over T itself for serialization. Unlike RunProductSearchAsync, it
        /// never calls TrackTotalHits, so the rendered request can differ from the one a product
        /// search actually sends.
        /// </summary>
        private SearchDescriptor<T> GetElasticsearchSearchDescriptor<T>(Jalnotec.Search.Shared.ISearchRequest<T> searchRequest)
            where T : class, ISearchObject
        {
            var aggregations = GetAggregations(searchRequest);
            var searchDescriptor = new SearchDescriptor<T>();

            var sortDescriptor = new SortDescriptor<T>();

            sortDescriptor = searchRequest.Sort?.Aggregate(sortDescriptor, (current, sortOrderField) => current.Field(sortOrderField.Field, sortOrderField.Order));

            // Each chained call below sets a separate part of the descriptor, so adding
            // suggestions first does not affect them.
            ConvertSuggest(searchRequest, searchDescriptor);

            return searchDescriptor
                .Query(o => (searchRequest.Query as ElasticsearchSearchQuery)?.QueryContainer)
                .Aggregations(aggregations)
                .Size(searchRequest.Size)
                .From(searchRequest.From)
                .Sort(o => sortDescriptor)
                .Explain(searchRequest.Explain)
                .PostFilter(o => (searchRequest.PostFilter as ElasticsearchSearchQuery)?.QueryContainer);
        }

        /// <summary>
        /// Each requested aggregation becomes a filter aggregation under the request key, wrapping
        /// its inner terms or nested aggregations.
        /// </summary>
        private AggregationDictionary GetAggregations<T>(Jalnotec.Search.Shared.ISearchRequest<T> searchRequest)
            where T : class, ISearchObject
        {
            // A null aggregation request gives null, and passing null to Aggregations leaves the
            // search with no aggregations.
            if (searchRequest.Aggregations == null)
            {
                return null;
            }

            var descriptor = new AggregationDictionary();

            // Entries whose value is not an AggregationContainer<T> are dropped without notice.
            foreach (var aggregation in searchRequest.Aggregations.Where(o => o.Value is AggregationContainer<T>))
            {
                // The aggregations to emit are taken from the entry's Filter.Aggregations; a
                // missing filter gives an empty container.
                var filter = (aggregation.Value as AggregationContainer<T>)?.Filter?.Aggregations ?? new AggregationContainer<T>();

                // If that container holds no direct entries, its own Aggregations child is used
                // instead. This lets callers nest one extra container level.
                if (filter.Count == 0)
                {
                    var nestedAggregation = ((aggregation.Value as AggregationContainer<T>)?.Filter?.Aggregations as AggregationContainer<T>);
                    if (nestedAggregation != null && nestedAggregation.Aggregations?.Any() == true)
                    {
                        filter = nestedAggregation.Aggregations;
                    }
                }

                // Each inner entry becomes a terms or nested aggregation; a value that is neither
                // leaves an empty AggregationContainer.
                foreach (var innerAggregation in filter)
                {
                    AggregationContainer aggregationDescriptor = new AggregationContainer();

                    if (innerAggregation.Value is TermAggregationContainerDescriptor<T> termsAggregationValue)
                    {
                        var dic = new Dictionary<string, IAggregationContainer>();

                        if (termsAggregationValue.Aggregations is AggregationContainer<T> innerAgg)
                        {
                            var aggValues = innerAgg.Aggregations ?? new AggregationContainer<T>();
                            foreach (KeyValuePair<string, ISearchAggregationContainer<T>> keyValuePair in aggValues)
                            {
                                // Each key may carry Max or TopHits, but not both: the second Add
                                // under the same key would throw ArgumentException.
                                if (keyValuePair.Value?.Max is ISearchMaxAggregation max)
                                {
                                    dic.Add(keyValuePair.Key, new AggregationContainer
                                    {
                                        Max = new MaxAggregationDescriptor<T>().Script(keyValuePair.Value.Max.Script),
                                    });
                                }

                                if (keyValuePair.Value?.TopHits is SearchTopHitsAggregationDescriptor searchTopHitsAggregationDescriptor)
                                {
                                    SortDescriptor<T> sortDescriptor = new SortDescriptor<T>();
                                    // The lambda captures the variable rather than its current
                                    // value, so NEST sees the descriptor reassigned on the next
                                    // line.
                                    Func<SortDescriptor<T>, SortDescriptor<T>> getTopHitsSortDescriptor = t => sortDescriptor;

                                    sortDescriptor = searchTopHitsAggregationDescriptor.Sort?.Aggregate(sortDescriptor, (current, sortOrderField) => current.Field(sortOrderField.Field, sortOrderField.Order));

                                    dic.Add(keyValuePair.Key, new AggregationContainer
                                    {
                                        TopHits = new TopHitsAggregationDescriptor<T>()
                                            .Size(searchTopHitsAggregationDescriptor.Size)
                                            .Sort(getTopHitsSortDescriptor),
                                    });
                                }
                            }
                        }

                        // A size of zero or less becomes null, so Elasticsearch applies its
                        // default terms size of 10. The name passed to TermsAggregation does not
                        // decide the response key; the dictionary key does.
                        aggregationDescriptor.Terms = new TermsAggregation("TermsAggregation")
                        {
                            Field = termsAggregationValue?.Field,
                            Size = termsAggregationValue?.Size > 0 ? (int?)termsAggregationValue.Size : null,
                            Order = termsAggregationValue?.Order?.Select(o => new TermsOrder() { Key = o.Key, Order = o.Order }).ToList(),
                        };
                        aggregationDescriptor.Aggregations = dic;
                    }
                    else if (innerAggregation.Value is AggregationContainer<T> innerAggregationValue && innerAggregationValue.Nested != null)
                    {
                        // The nested path comes from the request, and its children are built by
                        // the recursive overload below.
                        aggregationDescriptor.Nested = new NestedAggregation("NestedAggregation")
                        {
                            Path = innerAggregationValue.Nested.Path,
                        };

                        if (innerAggregationValue.Nested is NestedAggregationContainerDescriptor<T> nestedAggregationDescriptor)
                        {
                            aggregationDescriptor.Aggregations = GetAggregations(nestedAggregationDescriptor.Aggregations);
                        }
                    }

                    // Several inner aggregations under one request key share a single filter
                    // aggregation. The first creates it with its filter, and later ones are only
                    // added as siblings.
                    if (descriptor.Any(o => o.Key == aggregation.Key))
                    {
                        descriptor[aggregation.Key].Aggregations[innerAggregation.Key] = aggregationDescriptor;
                        continue;
                    }

                    var dicFilter = (aggregation.Value as AggregationContainer<T>)?.Filter?.Filter;
                    SearchQuery filterCriteria = dicFilter;

                    // With no filter criteria the wrapper uses match_all, so it covers every
                    // document the query matched. A non-null criterion that is not an
                    // ElasticsearchSearchQuery makes the cast throw InvalidCastException.
                    descriptor.Add(aggregation.Key, new AggregationContainer
                    {
                        Filter = new FilterAggregation("FilterAggregation")
                        {
                            Filter = filterCriteria == null ? new MatchAllQuery() : ((ElasticsearchSearchQuery)filterCriteria)?.QueryContainer,
                        },
                        Aggregations = new Dictionary<string, IAggregationContainer>
                        {
                            [innerAggregation.Key] = aggregationDescriptor,
                        },
                    });
                }
            }

            return descriptor;
        }

        /// <summary>
        /// Null gives null. Otherwise the root explanation becomes the only entry of Details, and
        /// its children are copied recursively by the local function.
        /// </summary>
        private SearchExplanation GetExplanation(Explanation explanation)
        {
            if (explanation == null)
            {
                return null;
            }

            return new SearchExplanation
            {
                Details = new List<SearchExplanationDetail>
                {
                    new SearchExplanationDetail
                    {
                        Description = explanation.Description,
                        Value = explanation.Value,
                        Details = GetDetails(explanation.Details),
                    },
                },
            };

            // The recursion is as deep as the explanation tree; a node with null Details keeps
            // null rather than an empty list.
            IReadOnlyCollection<SearchExplanationDetail> GetDetails(IReadOnlyCollection<ExplanationDetail> details)
            {
                if (details == null)
                {
                    return null;
                }

                var explanationDetails = new List<SearchExplanationDetail>();
                foreach (var detail in details)
                {
                    explanationDetails.Add(new SearchExplanationDetail
                    {
                        Description = detail.Description,
                        Value = detail.Value,
                        Details = GetDetails(detail.Details),
                    });
                }

                return explanationDetails.AsReadOnly();
            }
        }

        /// <summary>
        /// Serializes the request without sending it. The client is chosen by T being exactly one
        /// of the shared interface types; concrete document types throw NotSupportedException.
        /// </summary>
        public async Task<string> ToRawRequestAsync<T>(Jalnotec.Search.Shared.ISearchRequest<T> searchRequest)
            where T : class, ISearchObject
        {
            var searchDescriptor = GetElasticsearchSearchDescriptor(searchRequest);
            IElasticClient elasticClient = null;
            if (typeof(T) == typeof(ISearchProductObject) || typeof(T) == typeof(ISearchChildProductObject))
            {
                elasticClient = NestElasticClient("product");
            }
            else if (typeof(T) == typeof(ISearchCategoryObject))
            {
                elasticClient = NestElasticClient("category");
            }
            else if (typeof(T) == typeof(ISearchContentObject))
            {
                elasticClient = NestElasticClient("content");
            }

            if (elasticClient == null)
            {
                throw new NotSupportedException($"Failed to find {nameof(ElasticsearchV7)} client for {typeof(T)}");
            }

            // The serialized body is produced with the chosen client, so it uses that client's
            // camelCase field inference.
            return await Task.Run(() => elasticClient.ToRawRequest(searchDescriptor)).ConfigureAwait(false);
        }

        /// <summary>
        /// Adds one phrase suggester per request entry under the same key. Entries that are not a
        /// PhraseSuggesterDescriptor still add a phrase suggester with that key, but leave it
        /// unconfigured.
        /// </summary>
        private void ConvertSuggest<Trequest, Tdescriptor>(Jalnotec.Search.Shared.ISearchRequest<Trequest> searchRequest, SearchDescriptor<Tdescriptor> searchDescriptor)
            where Trequest : class, ISearchObject
            where Tdescriptor : class, ISearchObject
        {
            if (searchRequest.Suggest == null)
            {
                return;
            }

            searchDescriptor.Suggest(suggest =>
                {
                    foreach (var item in searchRequest.Suggest)
                    {
                        suggest.Phrase(item.Key, phrase =>
                        {
                            if (item.Value is PhraseSuggesterDescriptor psd)
                            {
                                // Every configured suggester uses this fixed analyzer name, which
                                // has to be defined in the target index.
                                phrase.Analyzer("braretiaLowercaseAnalyzer");

                                if (psd.DirectGenerator is IEnumerable<ISearchDirectGenerator> dg)
                                {
                                    foreach (var directGeneratorItem in dg)
                                    {
                                        // Each direct generator in the request adds its own
                                        // candidate generator to the same phrase suggester.
                                        phrase.DirectGenerator(
                                            generator =>
                                                {
                                                    if (directGeneratorItem.Field.IsNotBlank())
                                                    {
                                                        generator.Field(directGeneratorItem.Field);
                                                    }

                                                    // MaxEdits is always sent, while the field is only
                                                    // set when it is not blank.
                                                    generator.MaxEdits(directGeneratorItem.MaxEdits);

                                                    // Enum.IsDefined with a string checks whether the
                                                    // value's name is a member of SuggestMode. An
                                                    // undefined numeric value prints as digits and is
                                                    // therefore skipped.
                                                    if (Enum.IsDefined(typeof(SuggestMode), directGeneratorItem.SuggestMode.ToString()))
                                                    {
                                                        generator.SuggestMode(directGeneratorItem.SuggestMode);
                                                    }

                                                    return generator;
                                                });
                                    }
                                }

                                if (psd.Field.IsNotBlank())
                                {
                                    phrase.Field(psd.Field);
                                }

                                if (psd.Highlight != null)
                                {
                                    // Only non-blank tags are set; a highlight with both tags
                                    // blank is still sent, with no tags.
                                    phrase.Highlight(highlight =>
                                        {
                                            if (psd.Highlight.PostTag.IsNotBlank())
                                            {
                                                highlight.PostTag(psd.Highlight.PostTag);
                                            }

                                            if (psd.Highlight.PreTag.IsNotBlank())
                                            {
                                                highlight.PreTag(psd.Highlight.PreTag);
                                            }

                                            return highlight;
                                        });
                                }

                                // Confidence, size and max errors are always sent with whatever
                                // values the descriptor holds.
                                phrase.Confidence(psd.Confidence);
                                phrase.Size(psd.Size);
                                phrase.MaxErrors(psd.MaxErrors);

                                if (psd.Text.IsNotBlank())
                                {
                                    phrase.Text(psd.Text);
                                }
                            }

                            return phrase;
                        });
                    }

                    return suggest;
                });
        }

        /// <summary>
        /// Preorder walk that appends every key at every depth. For example, {a: {b: {}}, c: {}}
        /// yields ["a", "b", "c"], so siblings are collected along with nested keys.
        /// </summary>
        private static void GetNestedPath(AggregationDictionary dic, ref List<string> nestedPath)
        {
            if (dic != null)
            {
                foreach (var keyValuePair in dic)
                {
                    nestedPath.Add(keyValuePair.Key);
                    GetNestedPath(keyValuePair.Value?.Aggregations, ref nestedPath);
                }
            }
        }

        /// <summary>
        /// Recursive translation used for nested children. Null or empty input returns null, which
        /// ends the recursion at the leaves. Terms entries become terms aggregations; every other
        /// entry becomes a filter aggregation, or a container with no filter, plus an optional
        /// reverse-nested path.
        /// </summary>
        internal static AggregationDictionary GetAggregations<T>(ISearchAggregationContainer<T> aggregations)
            where T : class, ISearchObject
        {
            if (aggregations == null || aggregations.Count == 0)
            {
                return null;
            }

            var descriptor = new AggregationDictionary();

            foreach (var aggregation in aggregations)
            {
                if (aggregation.Value is TermAggregationContainerDescriptor<T> termsAggregationValue)
                {
                    // This sets only the terms part; child aggregations are attached at the end of
                    // the loop body.
                    descriptor[aggregation.Key] = new AggregationContainer
                    {
                        Terms = new TermsAggregation("TermsAggregation")
                        {
                            Field = termsAggregationValue?.Field,
                            Size = termsAggregationValue?.Size > 0 ? (int?)termsAggregationValue.Size : null,
                            Order = termsAggregationValue?.Order?.Select(o => new TermsOrder() { Key = o.Key, Order = o.Order }).ToList(),
                        },
                    };
                }
                else
                {
                    SearchQuery filterCriteria = aggregation.Value?.Filter?.Filter;

                    descriptor[aggregation.Key] = new AggregationContainer
                    {
                        Filter = filterCriteria == null ? null : new FilterAggregation("FilterAggregation")
                        {
                            Filter = ((ElasticsearchSearchQuery)filterCriteria)?.QueryContainer,
                        },
                    };

                    if (aggregation.Value is AggregationContainer<T> aggValues)
                    {
                        // Only AggregationContainer<T> values can request a reverse-nested step
                        // back to the parent document.
                        if (aggValues.ReverseNested != null)
                        {
                            descriptor[aggregation.Key].ReverseNested = new ReverseNestedAggregation("ReverseNestedAggregation")
                            {
                                Path = aggValues.ReverseNested.Path,
                            };
                        }
                    }
                }

                // Children are resolved in order: the value's own Aggregations, then its
                // Filter.Aggregations container if that has entries, then that container's
                // Aggregations child.
                var nestedMetricAggregations = aggregation.Value.Aggregations ?? new AggregationContainer<T>();
                if (nestedMetricAggregations.Count == 0)
                {
                    var filter = aggregation.Value.Filter;
                    if (filter?.Aggregations is AggregationContainer<T> searchFilterAggregationContainer)
                    {
                        nestedMetricAggregations = searchFilterAggregationContainer.Any()
                            ? searchFilterAggregationContainer
                            : searchFilterAggregationContainer.Aggregations;
                    }
                }

                // If the resolved container is empty, its own Aggregations child is used instead;
                // a null passes through and the recursion returns null.
                descriptor[aggregation.Key].Aggregations =
                    GetAggregations(
                        nestedMetricAggregations != null && nestedMetricAggregations.Any()
                            ? nestedMetricAggregations
                            : nestedMetricAggregations?.Aggregations);
            }

            return descriptor;
        }
    }
}
