/*
 * Routes search requests from the shared search model to an Elasticsearch server through NEST,
 * with one client per index type (product, category, content, dynamicpersonalizationevent). Each
 * runner builds a NEST SearchDescriptor from the request, covering query, aggregations from
 * GetAggregations, paging, sort and post filter, and for products also explain and phrase
 * suggesters. It sends the request and maps hits, aggregations and suggestions back into an
 * ElasticsearchSearchResponse. The server URL, the index alias and the clients are static Lazy
 * values, so they are resolved once per process and shared by every instance. ToRawRequestAsync
 * serializes the same kind of descriptor without sending it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Search.ElasticsearchNext.Client.Models;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query;
using Jalnotec.Search.ElasticsearchNext.Models;
using Jalnotec.Search.Shared.DocumentTypes.Category;
using Jalnotec.Search.Shared.DocumentTypes.Content;
using Jalnotec.Search.Shared.DocumentTypes.Product;
using Jalnotec.Search.Shared.Model;
using Jalnotec.Search.Shared.Model.Aggregation;
using Jalnotec.Search.Shared.Model.Suggesters;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.Client
{
	using Jalnotec.Search.Shared;

	public class ElasticsearchClient : IElasticsearchClient
	{
		/// <summary>
		/// Key of the app setting that holds the server URL read by ServerUrl.
		/// </summary>
		private const string SearchUrlSettingName = "ElasticsearchNextServerUrl";
		/// <summary>
		/// Fifteen minutes; GetDefaultSettings uses it when no requestTime is passed.
		/// </summary>
		private static readonly TimeSpan DefaultRequestTimeout = new TimeSpan(0, 15, 0);

		/// <summary>
		/// Read on first use only; CreateElasticClient throws when the value is blank.
		/// </summary>
		private static readonly Lazy<string> ServerUrl = new Lazy<string>(
			() => AppSettingProvider.Current[SearchUrlSettingName]);

		/// <summary>
		/// The alias comes from the connection string's InitialCatalog: each run of characters
		/// outside 0-9a-zA-Z becomes one underscore, then the result is lowercased. For example
		/// "Shop-DB.Main" gives "shop_db_main". Every client's default index is this alias plus a
		/// type suffix.
		/// </summary>
		private static readonly Lazy<string> IndexAlias = new Lazy<string>(
			() =>
			{
				var builder = new System.Data.SqlClient.SqlConnectionStringBuilder(ConnectionStringProvider.Current.ConnectionString);

				return (System.Text.RegularExpressions.Regex.Replace(builder.InitialCatalog, "[^0-9a-zA-Z]+", "_") ?? "").ToLower();
			});

		/// <summary>
		/// The default index is fixed in each client's settings, so each index type needs its own
		/// client. With the default Lazy mode, an exception thrown by the factory is cached and
		/// rethrown on every later read of Value.
		/// </summary>
		private static readonly Lazy<IElasticClient> ElasticClientProduct = new Lazy<IElasticClient>(
			() => CreateElasticClient("product"));

		private static readonly Lazy<IElasticClient> ElasticClientCategory = new Lazy<IElasticClient>(
			() => CreateElasticClient("category"));

		private static readonly Lazy<IElasticClient> ElasticClientContent = new Lazy<IElasticClient>(
			() => CreateElasticClient("content"));

		private static readonly Lazy<IElasticClient> ElasticClientDynamicPersonalizationEvent = new Lazy<IElasticClient>(
			() => CreateElasticClient("dynamicpersonalizationevent"));

		/// <summary>
		/// Builds the client for one index type. Any failure, such as a blank setting or a
		/// malformed URL, is logged and then rethrown with `throw;`, which keeps the original stack
		/// trace.
		/// </summary>
		private static IElasticClient CreateElasticClient(string indexType)
		{
			try
			{
				if (ServerUrl.Value.IsBlank())
				{
					throw new ArgumentException($"There is not currently a setting for '{SearchUrlSettingName}' in the AppSettings section of your web.config.");
				}
				return new ElasticClient(GetDefaultSettings(ServerUrl.Value, indexType));
			}
			catch (Exception e)
			{
				// The logger is obtained for a fresh object rather than for this class instance,
				// because the method is static.
				Common.Logging.LogHelper.For(new object()).Error($"Failed to initialize ElasticsearchIndex", e);
				throw;
			}
		}

		/// <summary>
		/// Internal so that other code can pass its own timeout or Elasticsearch.Net connection; a
		/// null connection is passed on to ConnectionSettings as is. A single-node pool means every
		/// request goes to the one URI. Field names are camel-cased, so a property ProductName maps
		/// to productName. With alias "shop_db_main" and type "product", the default index is
		/// "shop_db_main_product". `new Uri` throws UriFormatException on an invalid URL.
		/// </summary>
		internal static ConnectionSettings GetDefaultSettings(string serverUrl, string indexType, TimeSpan? requestTime = null, global::Elasticsearch.Net.IConnection connection = null)
		{
			var settings = new ConnectionSettings(new global::Elasticsearch.Net.SingleNodeConnectionPool(new Uri(serverUrl)), connection)
				.RequestTimeout(requestTime ?? DefaultRequestTimeout)
				.DefaultFieldNameInferrer(o => o.ToCamelCase())
				.DefaultIndex($"{IndexAlias.Value}_{indexType}");
			return settings;
		}

		/// <summary>
		/// Matches the type string exactly and case-sensitively to one of the four cached clients.
		/// Any other string, including "Product", throws NotSupportedException.
		/// </summary>
		public IElasticClient NestElasticClient(string indexType)
		{
			if (indexType == "product") { return ElasticClientProduct.Value; }
			else if (indexType == "category") { return ElasticClientCategory.Value; }
			else if (indexType == "content") { return ElasticClientContent.Value; }
			else if (indexType == "dynamicpersonalizationevent") { return ElasticClientDynamicPersonalizationEvent.Value; }
			else { throw new NotSupportedException($"{indexType} type is not supported by ElasticsearchNext client"); }
		}

		/// <summary>
		/// Returns the bare alias without a type suffix; Task.Run only wraps the value that has
		/// already been computed.
		/// </summary>
		public async Task<string> GetCurrentIndexNameAsync()
		{
			var index = IndexAlias.Value;
			return await Task.Run(() => index).ConfigureAwait(false);
		}

		/// <summary>
		/// Dispatches on exact Type equality with the three document classes. Any other type,
		/// including a subclass, returns null instead of throwing, so callers must handle a null
		/// response.
		/// </summary>
		public async Task<ISearchResponse<T>> SearchAsync<T>(Type indexType, ISearchRequest<T> searchRequest)
			where T : class, ISearchObject
		{
			if (indexType == typeof(ElasticsearchProduct))
			{
				return await RunProductSearchAsync(searchRequest).ConfigureAwait(false);
			}
			else if (indexType == typeof(ElasticsearchCategory))
			{
				return await RunCategorySearchAsync(searchRequest).ConfigureAwait(false);
			}
			else if (indexType == typeof(ElasticsearchContent))
			{
				return await RunContentSearchAsync(searchRequest).ConfigureAwait(false);
			}
			return null;
		}

		private async Task<ISearchResponse<T>> RunProductSearchAsync<T>(ISearchRequest<T> searchRequest)
			where T : class, ISearchObject
		{
			// The same dictionary is both sent in the request and used below to decide which
			// aggregation keys to read back from the response.
			var aggregations = GetAggregations(searchRequest);
			// Query and PostFilter take effect only when the request's query objects are
			// ElasticsearchSearchQuery; otherwise the lambdas return null. Sort folds each sort
			// field onto one SortDescriptor in request order, and yields null when Sort is null.
			// The SortOrder cast carries the numeric value from the shared enum into NEST's enum.
			var searchDescriptor = new Nest.SearchDescriptor<ElasticsearchProduct>()
				.Query(o => (searchRequest.Query as ElasticsearchSearchQuery)?.QueryContainer)
				.Aggregations(aggregations)
				.Size(searchRequest.Size)
				.From(searchRequest.From)
				.Sort(o =>
				{
					var sortDescriptor = new SortDescriptor<ElasticsearchProduct>();
					return searchRequest.Sort?.Aggregate(
						sortDescriptor,
						(current, sortOrderField) => current.Field(sortOrderField.Field, (Nest.SortOrder)sortOrderField.Order));
				})
				.Explain(searchRequest.Explain)
				.PostFilter(p => (searchRequest.PostFilter as ElasticsearchSearchQuery)?.QueryContainer);

			// Mutates the descriptor in place, so the suggesters must be added before the search
			// is sent.
			ConvertSuggest(searchRequest, searchDescriptor);

			var elasticsearchResponse = await NestElasticClient("product")
				.SearchAsync<ElasticsearchProduct>(searchDescriptor).ConfigureAwait(false);

			// On failure only IsValid and DebugInformation are set; Hits, Documents, Aggregations
			// and Total stay at their defaults.
			if (!elasticsearchResponse.IsValid)
			{
				return new ElasticsearchSearchResponse<T>
				{
					IsValid = false,
					DebugInformation = $"ElasticsearchNext: Failure in Running Product Search. Elasticsearch response error. {elasticsearchResponse.DebugInformation}"
				};
			}

			// Hits and documents are filled in the same order. `as T` yields null when T is not
			// compatible with ElasticsearchProduct, so both lists can hold nulls.
			var hits = new List<ISearchHit<T>>();
			var documents = new List<T>();
			foreach (var hit in elasticsearchResponse.Hits)
			{
				hits.Add(new SearchHit<T>
				{
					Score = hit.Score,
					Source = hit.Source as T,
					Explanation = GetExplanation(hit.Explanation)
				});
				documents.Add(hit.Source as T);
			}

			// Result keys are compared case-insensitively, so callers can read "Brand" or "brand".
			var containerDictionary = new AggregationContainer<T>(StringComparer.OrdinalIgnoreCase);
			// A request without aggregations gives null from GetAggregations; the empty dictionary
			// keeps the loop from running in that case.
			foreach (var aggregation in aggregations ?? new AggregationDictionary())
			{
				//Documents(Product Result)
				var queryAggregationResult = elasticsearchResponse.Aggregations.ToHitsTuples(aggregation.Key);
				// Each tuple from ToHitsTuples supplies a bucket key (Item1) and a document count
				// (Item2). When it returns null, Items is null and the nested branch below may
				// replace this entry.
				containerDictionary[aggregation.Key] = new AggregationContainer<T>
				{
					Items = queryAggregationResult?.Select(a => new SearchAggregateItem<T>
					{
						Key = a.Item1,
						DocCount = a.Item2
					}).ToList<ISearchAggregateItem<T>>()
				};

				//Attribute Tree ReverseNested
				if (queryAggregationResult == null)
				{
					// The aggregation keys below this one are collected depth-first, pre-order,
					// and the last key collected is the one read back. For a chain attributes →
					// nested → values → reverse, nestedPath is [nested, values, reverse] and
					// "reverse" is used. With siblings, the last key is the final one visited, not
					// necessarily the deepest.
					var result = new NestedPathResult<T> { nestedPath = new List<string>() };
					CollectNestedPaths(
					   aggregation.Value?.Aggregations,
					   ref result);

					// When no sub-aggregation keys exist, the entry keeps its null Items from
					// above.
					if (result.nestedPath.Any())
					{
						// Replaces the flat entry with one that has no Items and a single child,
						// keyed by the last collected name, that holds the reverse-nested buckets.
						var attributeTreeResult = elasticsearchResponse.Aggregations.ToReverseNestedHitsTuples(aggregation.Key, result.nestedPath.Last());
						containerDictionary[aggregation.Key] = new AggregationContainer<T>
						{
							Aggregations = new AggregationContainer<T> { }
						};
						containerDictionary[aggregation.Key].Aggregations[result.nestedPath.Last()] = new ReverseNestedAggregationContainerDescriptor<T>
						{
							Items = attributeTreeResult?.Select(a => new SearchAggregateItem<T>
							{
								Key = a.Item1,
								DocCount = a.Item2
							}).ToList<ISearchAggregateItem<T>>()
						};
					}
				}

				//Attribute Popular Values and Category Count
				if (queryAggregationResult != null && hits.Count == 0)
				{
					// Runs only while hits is empty, so it applies when the search itself returned
					// no hits, for example with size 0. The top hits inside buckets then become
					// Hits, while Documents stays empty. Because hits grows here, the first
					// aggregation that contributes any top hits stops later aggregations from
					// entering this block.
					var popularValuesResult = elasticsearchResponse.Aggregations.ToKeyedBuckets(aggregation.Key) ?? Enumerable.Empty<KeyedBucket<object>>();
					foreach (var bucket in popularValuesResult)
					{
						if (bucket == null)
						{
							continue;
						}
						foreach (var aggregate in bucket.Values)
						{
							// Only top_hits sub-aggregations add hits; other aggregate kinds in
							// the bucket are ignored.
							if (aggregate is TopHitsAggregate ag)
							{
								foreach (var hit in ag.Hits<ElasticsearchProduct>())
								{
									hits.Add(new SearchHit<T>
									{
										Score = hit.Score,
										Source = hit.Source as T,
										Explanation = GetExplanation(hit.Explanation)
									});
								}
							}
						}
					}
				}
			}

			// Suggest stays null, not empty, when the response carries no suggestions.
			Dictionary<string, ISearchSuggest<T>[]> suggest = null;
			if (elasticsearchResponse.Suggest?.Keys.Any() == true)
			{
				suggest = new Dictionary<string, ISearchSuggest<T>[]>();
				foreach (var key in elasticsearchResponse.Suggest.Keys)
				{
					var suggestOptions = elasticsearchResponse.Suggest[key];

					// Each suggester name maps to an array with one entry per suggested term, and
					// each option keeps only its score and text.
					suggest[key] = suggestOptions
						.Select(o => new SearchSuggest<T>
						{
							Options = o.Options.Select(x => new SearchSuggestOption<T>
							{
								Score = x.Score,
								Text = x.Text
							}).ToList()
						}).ToArray();
				}
			}

			// Total is a long in the response and is narrowed to int here.
			return new ElasticsearchSearchResponse<T>
			{
				IsValid = elasticsearchResponse.IsValid,
				Hits = hits,
				Documents = documents,
				Total = (int)elasticsearchResponse.Total,
				Aggregations = containerDictionary,
				Suggest = suggest
			};
		}

		/// <summary>
		/// Follows the product flow without Explain, suggesters or hit explanations, and reads
		/// aggregations only as flat term buckets.
		/// </summary>
		private async Task<ISearchResponse<T>> RunCategorySearchAsync<T>(ISearchRequest<T> searchRequest)
			where T : class, ISearchObject
		{
			var aggregations = GetAggregations(searchRequest);
			var searchDescriptor = new Nest.SearchDescriptor<ElasticsearchCategory>()
				.Query(o => (searchRequest.Query as ElasticsearchSearchQuery)?.QueryContainer)
				.Aggregations(aggregations)
				.Size(searchRequest.Size)
				.From(searchRequest.From)
				.Sort(o =>
				{
					var sortDescriptor = new SortDescriptor<ElasticsearchCategory>();
					return searchRequest.Sort?.Aggregate(
						sortDescriptor,
						(current, sortOrderField) => current.Field(sortOrderField.Field, (Nest.SortOrder)sortOrderField.Order));
				})
				.PostFilter(p => (searchRequest.PostFilter as ElasticsearchSearchQuery)?.QueryContainer);

			var elasticsearchResponse = await NestElasticClient("category")
				.SearchAsync<ElasticsearchCategory>(searchDescriptor).ConfigureAwait(false);

			if (!elasticsearchResponse.IsValid)
			{
				return new ElasticsearchSearchResponse<T>
				{
					IsValid = false,
					DebugInformation = $"ElasticsearchNext: Failure in Running Category Search. Elasticsearch response error. {elasticsearchResponse.DebugInformation}"
				};
			}

			var hits = new List<ISearchHit<T>>();
			var documents = new List<T>();
			foreach (var hit in elasticsearchResponse.Hits)
			{
				hits.Add(new SearchHit<T>
				{
					Score = hit.Score,
					Source = hit.Source as T
				});
				documents.Add(hit.Source as T);
			}

			var containerDictionary = new AggregationContainer<T>(StringComparer.OrdinalIgnoreCase);
			foreach (var aggregation in aggregations ?? new AggregationDictionary())
			{
				var queryAggregationResult = elasticsearchResponse.Aggregations.ToHitsTuples(aggregation.Key);
				containerDictionary[aggregation.Key] = new AggregationContainer<T>
				{
					Items = queryAggregationResult?.Select(a => new SearchAggregateItem<T>
					{
						Key = a.Item1,
						DocCount = a.Item2
					}).ToList<ISearchAggregateItem<T>>()
				};
			}

			return new ElasticsearchSearchResponse<T>
			{
				IsValid = elasticsearchResponse.IsValid,
				Hits = hits,
				Documents = documents,
				Total = (int)elasticsearchResponse.Total,
				Aggregations = containerDictionary
			};
		}

		/// <summary>
		/// Follows the same flow, but reads each aggregation as keyed buckets so that top-hits
		/// sub-aggregations can be returned per bucket.
		/// </summary>
		private async Task<ISearchResponse<T>> RunContentSearchAsync<T>(ISearchRequest<T> searchRequest)
			where T : class, ISearchObject
		{
			var aggregations = GetAggregations(searchRequest);
			var searchDescriptor = new Nest.SearchDescriptor<ElasticsearchContent>()
				.Query(o => (searchRequest.Query as ElasticsearchSearchQuery)?.QueryContainer)
				.Aggregations(aggregations)
				.Size(searchRequest.Size)
				.From(searchRequest.From)
				.Sort(o =>
				{
					var sortDescriptor = new SortDescriptor<ElasticsearchContent>();
					return searchRequest.Sort?.Aggregate(
						sortDescriptor,
						(current, sortOrderField) => current.Field(sortOrderField.Field, (Nest.SortOrder)sortOrderField.Order));
				})
				.PostFilter(p => (searchRequest.PostFilter as ElasticsearchSearchQuery)?.QueryContainer);

			var elasticsearchResponse = await NestElasticClient("content")
				.SearchAsync<ElasticsearchContent>(searchDescriptor).ConfigureAwait(false);

			if (!elasticsearchResponse.IsValid)
			{
				return new ElasticsearchSearchResponse<T>
				{
					IsValid = false,
					DebugInformation = $"ElasticsearchNext: Failure in Running Content Search. Elasticsearch response error. {elasticsearchResponse.DebugInformation}"
				};
			}

			var hits = new List<ISearchHit<T>>();
			var documents = new List<T>();
			foreach (var hit in elasticsearchResponse.Hits)
			{
				hits.Add(new SearchHit<T>
				{
					Score = hit.Score,
					Source = hit.Source as T
				});
				documents.Add(hit.Source as T);
			}

			var containerDictionary = new AggregationContainer<T>(StringComparer.OrdinalIgnoreCase);
			foreach (var aggregation in aggregations ?? new AggregationDictionary())
			{
				// Each page's bucket carries its best hits (the content search's top hits), which
				// ProcessSearchResponse turns into the page's result.
				var queryAggregationResult = elasticsearchResponse.Aggregations.ToKeyedBuckets(aggregation.Key);
				// For each bucket, the key becomes a string, and every sub-aggregation that is a
				// TopHitsAggregate is mapped by name to its hits. DocCount becomes 0 when the
				// response has none.
				containerDictionary[aggregation.Key] = new AggregationContainer<T>
				{
					Items = queryAggregationResult?.Select(a => new SearchAggregateItem<T>
					{
						Key = a.Key.ToString(),
						TopHitAggregations = a.Keys.Where(o => a[o] is TopHitsAggregate).ToDictionary(o => o, o => new SearchTopHitsAggregate<T>
						{
							Items = a.TopHits(o).Hits<ElasticsearchContent>().Select(h => (ISearchHit<T>)new SearchHit<T> { Score = h.Score, Source = h.Source as T }).ToList()
						}),
						DocCount = a.DocCount.GetValueOrDefault()
					}).ToList<ISearchAggregateItem<T>>()
				};
			}

			return new ElasticsearchSearchResponse<T>
			{
				IsValid = elasticsearchResponse.IsValid,
				Hits = hits,
				Documents = documents,
				Total = (int)elasticsearchResponse.Total,
				Aggregations = containerDictionary
			};
		}

		/// <summary>
		/// Mirrors the product descriptor but is typed on T. In this class only ToRawRequestAsync
		/// uses it.
		/// </summary>
		private Nest.SearchDescriptor<T> GetElasticsearchSearchDescriptor<T>(ISearchRequest<T> searchRequest)
			where T : class, ISearchObject
		{
			var aggregations = GetAggregations(searchRequest);
			var searchDescriptor = new Nest.SearchDescriptor<T>()
				.Query(o => (searchRequest.Query as ElasticsearchSearchQuery)?.QueryContainer)
				.Aggregations(aggregations)
				.Size(searchRequest.Size)
				.From(searchRequest.From)
				.Sort(o =>
				{
					var sortDescriptor = new SortDescriptor<T>();
					return searchRequest.Sort?.Aggregate(
						sortDescriptor,
						(current, sortOrderField) => current.Field(sortOrderField.Field, (Nest.SortOrder)sortOrderField.Order));
				})
				.Explain(searchRequest.Explain)
				.PostFilter(p => (searchRequest.PostFilter as ElasticsearchSearchQuery)?.QueryContainer);

			ConvertSuggest(searchRequest, searchDescriptor);
			return searchDescriptor;
		}

		/// <summary>
		/// Returns null when the request has no aggregations. Request entries whose value is not an
		/// AggregationContainer&lt;T&gt; are skipped. Each kept entry becomes a NEST filter
		/// aggregation, using match_all when no filter is given, whose children are built from the
		/// container's Filter.Aggregations.
		/// </summary>
		private AggregationDictionary GetAggregations<T>(ISearchRequest<T> searchRequest)
			where T : class, ISearchObject
		{
			if (searchRequest.Aggregations == null)
			{
				return null;
			}

			var dic = new AggregationDictionary();
			foreach (var elasticsearchAggregationsKeyValuePair in searchRequest.Aggregations.Where(o => o.Value is AggregationContainer<T>))
			{
				var searchAggregationContainer = elasticsearchAggregationsKeyValuePair.Value as AggregationContainer<T>;
				// If the filter's own dictionary is empty but its inner Aggregations holds
				// entries, the inner one is used; otherwise an empty container makes the loop
				// below a no-op.
				IDictionary<string, ISearchAggregationContainer<T>> filterAggregations = searchAggregationContainer?.Filter?.Aggregations ?? new AggregationContainer<T>();
				if (filterAggregations.Count == 0
					&& searchAggregationContainer?.Filter?.Aggregations is AggregationContainer<T> innerAggregations
					&& innerAggregations.Aggregations?.Any() == true)
				{
					filterAggregations = innerAggregations.Aggregations;
				}

				foreach (var filterAggregationKeyValuePair in filterAggregations)
				{
					var aggregationContainer = new AggregationContainer();
					// A child becomes a terms aggregation with optional max and top_hits
					// sub-aggregations, or a nested aggregation converted recursively. Any other
					// kind produces an empty AggregationContainer.
					if (filterAggregationKeyValuePair.Value is TermAggregationContainerDescriptor<T> termAggregation)
					{
						var termSubAggregations = new Dictionary<string, IAggregationContainer>();

						//Attribute Tree Aggs
						if (((AggregationContainer<T>)termAggregation)?.Aggregations is AggregationContainer<T> terms)
						{
							var termAggregations = terms.Aggregations ?? new AggregationContainer<T> { };
							foreach (var termBraretiaAggregationsKeyValuePair in termAggregations)
							{
								//Max Score Aggs
								if (termBraretiaAggregationsKeyValuePair.Value?.Max != null)
								{
									// Only the script of a max sub-aggregation is carried over.
									// Add throws ArgumentException on a repeated key, which
									// includes an entry that sets both Max and TopHits.
									termSubAggregations.Add(termBraretiaAggregationsKeyValuePair.Key, new AggregationContainer
									{
										Max = new MaxAggregationDescriptor<T>()
											.Script(termBraretiaAggregationsKeyValuePair.Value.Max.Script)
									});
								}

								//TopHits Aggs
								if (termBraretiaAggregationsKeyValuePair.Value?.TopHits is SearchTopHitsAggregationDescriptor topHitsAggregationDescriptor)
								{
									var sortDescriptor = new SortDescriptor<T>();
									// Stays null when the top hits descriptor has no sort fields.
									sortDescriptor = topHitsAggregationDescriptor.Sort?.Aggregate(
										sortDescriptor,
										(current, sortOrderField) => current.Field(sortOrderField.Field, (Nest.SortOrder)sortOrderField.Order));

									termSubAggregations.Add(termBraretiaAggregationsKeyValuePair.Key, new AggregationContainer
									{
										TopHits = new TopHitsAggregationDescriptor<T>()
											.Size(topHitsAggregationDescriptor.Size)
											.Sort(o => sortDescriptor),
									});
								}
							}
						}

						// A Size of 0 or less, or null, is sent as null so the server default
						// applies: Size 0 becomes null, Size 25 stays 25.
						aggregationContainer.Terms = new TermsAggregation("TermsAggregation")
						{
							Field = termAggregation?.Field,
							Size = termAggregation?.Size > 0 ? termAggregation?.Size : null,
							Order = termAggregation?.Order?.Select(o => new TermsOrder
							{
								Key = o.Key,
								Order = (Nest.SortOrder)o.Order
							}).ToList()
						};
						aggregationContainer.Aggregations = termSubAggregations;
					}
					else if (filterAggregationKeyValuePair.Value is AggregationContainer<T> nested && nested.Nested != null)
					{
						// The nested path is wrapped as a NEST Field. Child aggregations are
						// converted only when Nested is a NestedAggregationContainerDescriptor<T>.
						aggregationContainer.Nested = new NestedAggregation("NestedAggregation")
						{
							Path = new Field(nested.Nested.Path)
						};
						if (nested.Nested is NestedAggregationContainerDescriptor<T> nestedAggregationContainerDescriptor)
						{
							aggregationContainer.Aggregations = ConvertAggregations(((AggregationContainer<T>)nestedAggregationContainerDescriptor).Aggregations);
						}
					}

					// The second and later children of the same request key are added under the
					// filter aggregation that already exists, instead of creating a new top-level
					// entry.
					if (dic.Any(o => o.Key == elasticsearchAggregationsKeyValuePair.Key))
					{
						dic[elasticsearchAggregationsKeyValuePair.Key].Aggregations[filterAggregationKeyValuePair.Key] = aggregationContainer;
						continue;
					}

					var filteredAggregations = searchAggregationContainer?.Filter?.Filter;
					// The filter comes from the first child's pass. A non-null filter that is not
					// an ElasticsearchSearchQuery makes the cast throw InvalidCastException.
					dic.Add(elasticsearchAggregationsKeyValuePair.Key, new AggregationContainer
					{
						Filter = new FilterAggregation("FilterAggregation")
						{
							Filter = filteredAggregations == null
								? new MatchAllQuery()
								: ((ElasticsearchSearchQuery)filteredAggregations)?.QueryContainer
						},
						Aggregations = new Dictionary<string, IAggregationContainer>
						{
							[filterAggregationKeyValuePair.Key] = aggregationContainer
						}
					});
				}
			}
			return dic;
		}

		/// <summary>
		/// Walks the tree depth-first, appending each key before its children. The list is a
		/// reference, so every recursive call appends to the same list.
		/// </summary>
		private static void CollectNestedPaths<T>(AggregationDictionary dic, ref NestedPathResult<T> result)
			where T : class, ISearchObject
		{
			if (dic == null)
			{
				return;
			}

			foreach (var aggregation in dic)
			{
				result.nestedPath.Add(aggregation.Key);
				CollectNestedPaths(aggregation.Value?.Aggregations, ref result);
			}
		}

		/// <summary>
		/// Recursively maps shared-model aggregations to NEST. A null or empty input gives null,
		/// which is how the recursion ends at leaves.
		/// </summary>
		internal static AggregationDictionary ConvertAggregations<T>(ISearchAggregationContainer<T> aggregations)
			where T : class, ISearchObject
		{
			if (aggregations == null || aggregations.Count == 0)
			{
				return null;
			}

			var dic = new AggregationDictionary();
			foreach (var aggregationKeyValuePair in aggregations)
			{
				if (aggregationKeyValuePair.Value is TermAggregationContainerDescriptor<T> termAggregation)
				{
					dic[aggregationKeyValuePair.Key] = new AggregationContainer
					{
						Terms = new TermsAggregation("TermsAggregation")
						{
							Field = termAggregation?.Field,
							Size = termAggregation?.Size > 0 ? termAggregation?.Size : null,
							Order = termAggregation?.Order?.Select(o => new TermsOrder
							{
								Key = o.Key,
								Order = (Nest.SortOrder)o.Order
							}).ToList()
						}
					};
				}
				else
				{
					// Entries that are not terms aggregations get a filter aggregation only when a
					// filter query is present. A reverse_nested aggregation is added on top when
					// the container defines ReverseNested.
					var filter = aggregationKeyValuePair.Value?.Filter?.Filter;
					dic[aggregationKeyValuePair.Key] = new AggregationContainer
					{
						Filter = filter == null
							? null
							: new FilterAggregation("FilterAggregation")
							{
								Filter = ((ElasticsearchSearchQuery)filter)?.QueryContainer
							}
					};

					if (aggregationKeyValuePair.Value is AggregationContainer<T> reverseNested && reverseNested.ReverseNested != null)
					{
						dic[aggregationKeyValuePair.Key].ReverseNested = new ReverseNestedAggregation("ReverseNestedAggregation")
						{
							Path = reverseNested.ReverseNested.Path
						};
					}
				}

				// Sub-aggregations are taken from Aggregations first. If that is empty, the
				// filter's dictionary is used when it has entries, otherwise its inner
				// Aggregations. If the result is still empty, its own inner Aggregations are
				// converted instead.
				ISearchAggregationContainer<T> subAggregations = aggregationKeyValuePair.Value.Aggregations ?? new AggregationContainer<T>();
				if (subAggregations.Count == 0 && aggregationKeyValuePair.Value.Filter?.Aggregations is AggregationContainer<T> filterAggregations)
				{
					subAggregations = filterAggregations.Any() ? filterAggregations : filterAggregations.Aggregations;
				}

				dic[aggregationKeyValuePair.Key].Aggregations = ConvertAggregations(subAggregations == null || !subAggregations.Any()
					? subAggregations?.Aggregations
					: subAggregations);
			}
			return dic;
		}

		/// <summary>
		/// Wraps the top-level explanation as the single detail of a SearchExplanation and copies
		/// nested details recursively. Null explanation or detail lists stay null rather than
		/// becoming empty.
		/// </summary>
		private Jalnotec.Search.Shared.Model.SearchExplanation GetExplanation(Nest.Explanation explanation)
		{
			IReadOnlyCollection<Jalnotec.Search.Shared.Model.SearchExplanationDetail> GetDetails(IReadOnlyCollection<Nest.ExplanationDetail> details)
			{
				if (details == null) { return null; }
				var searchDetails = new List<Jalnotec.Search.Shared.Model.SearchExplanationDetail>();

				foreach (var detail in details)
				{
					searchDetails.Add(new Jalnotec.Search.Shared.Model.SearchExplanationDetail
					{
						Description = detail.Description,
						Value = detail.Value,
						Details = GetDetails(detail.Details)
					});
				}
				return searchDetails.AsReadOnly();
			}

			if (null == explanation)
			{
				return null;
			}

			var list = new List<SearchExplanationDetail>()
			{
				new SearchExplanationDetail()
				{
					Description = explanation.Description,
					Value = explanation.Value,
					Details = GetDetails(explanation.Details)
				}
			};

			return new SearchExplanation { Details = list };
		}

		/// <summary>
		/// Picks the client by exact interface type T, with child products sharing the product
		/// index; any other T throws NotSupportedException. The descriptor, and so its
		/// aggregations, is built before that check runs.
		/// </summary>
		public async Task<string> ToRawRequestAsync<T>(ISearchRequest<T> searchRequest) where T : class, ISearchObject
		{
			var searchDescriptor = GetElasticsearchSearchDescriptor(searchRequest);
			IElasticClient client = null;
			if (typeof(T) == typeof(ISearchProductObject) || typeof(T) == typeof(ISearchChildProductObject))
			{
				client = NestElasticClient("product");
			}
			else if (typeof(T) == typeof(ISearchCategoryObject))
			{
				client = NestElasticClient("category");
			}
			else if (typeof(T) == typeof(ISearchContentObject))
			{
				client = NestElasticClient("content");
			}

			if (client == null)
			{
				throw new NotSupportedException($"Failed to find ElasticsearchNext client for {typeof(T)}");
			}

			return await Task.Run(() => client.ToRawRequest(searchDescriptor)).ConfigureAwait(false);
		}

		/// <summary>
		/// Registers every request entry as a phrase suggester under its key. Only
		/// PhraseSuggesterDescriptor values get settings; any other value is registered with NEST
		/// defaults.
		/// </summary>
		private void ConvertSuggest<Trequest, Tdescriptor>(ISearchRequest<Trequest> searchRequest, Nest.SearchDescriptor<Tdescriptor> searchDescriptor)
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
					var suggesterDescriptor = item.Value;
					if (suggesterDescriptor is PhraseSuggesterDescriptor psd)
					{
						// Every configured phrase suggester uses this analyzer name, whatever the
						// request says.
						phrase.Analyzer("braretiaLowercaseAnalyzer");
						if (psd.DirectGenerator != null)
						{
							foreach (var directGeneratorItem in psd.DirectGenerator)
							{
								phrase.DirectGenerator(generator =>
								{
									if (directGeneratorItem.Field.IsNotBlank())
									{
										generator.Field(directGeneratorItem.Field);
									}
									generator.MaxEdits(directGeneratorItem.MaxEdits);
									// The mode is set only when its name also exists in NEST's
									// SuggestMode, and the cast then maps it by numeric value.
									if (Enum.IsDefined(typeof(global::Elasticsearch.Net.SuggestMode), directGeneratorItem.SuggestMode.ToString()))
									{
										generator.SuggestMode((global::Elasticsearch.Net.SuggestMode)directGeneratorItem.SuggestMode);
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
						// Confidence, Size and MaxErrors are always sent, even when left at their
						// default values.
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
		/// Carries the key list through CollectNestedPaths; it is passed by ref and the list is
		/// shared across calls.
		/// </summary>
		private struct NestedPathResult<T>
			where T : class, ISearchObject
		{
			public List<string> nestedPath;
		}
	}
}
