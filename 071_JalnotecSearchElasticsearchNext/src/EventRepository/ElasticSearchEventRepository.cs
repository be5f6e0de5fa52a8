/*
 * Stores dynamic personalization events in Elasticsearch through NEST, with every call going to
 * the client the index returns for the name dynamicpersonalizationevent. Inserts stamp each
 * event's Time with the current time before indexing. Single lookups and deletes go by the event
 * id. GetCounts turns two property selectors into camel-case field names, filters on one field and
 * buckets the matches by the other in a terms aggregation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.EventRepository
{
	/// <summary>
	/// Ties this repository to the SearchGeneral setting SearchIndexerName having the value
	/// ElasticsearchNext.
	/// </summary>
	[DependencySystemSetting("SearchGeneral", "SearchIndexerName", "ElasticsearchNext")]
	public class ElasticSearchEventRepository : IEventRepository
	{
		private readonly IElasticsearchIndex index;

		public ElasticSearchEventRepository(IElasticsearchIndex index) => this.index = index;

		public T GetById<T>(Guid id) where T : class, IEventObject
		{
			var response = index.Client.NestElasticClient("dynamicpersonalizationevent").Get<T>(id);
			// A missing document yields null instead of an exception.
			return response.Found ? response.Source : default;
		}

		public void Insert<T>(T value) where T : class, IEventObject
		{
			// Any Time already set by the caller is overwritten.
			value.Time = DateTimeProvider.Current.Now;

			index.Client.NestElasticClient("dynamicpersonalizationevent").Index(value, o => o);
		}

		public void InsertMany<T>(IList<T> values) where T : class, IEventObject
		{
			// The clock is read once, so every event in one batch carries the same timestamp.
			var now = DateTimeProvider.Current.Now;
			foreach (var value in values)
			{
				value.Time = now;
			}

			index.Client.NestElasticClient("dynamicpersonalizationevent").IndexMany(values);
		}

		public void Delete<T>(T value) where T : class, IEventObject
		{
			index.Client.NestElasticClient("dynamicpersonalizationevent").Delete<T>(value.Id);
		}

		public void DeleteAll<T>() where T : class, IEventObject
		{
			// Removes every document of type T through a match-all query, not the documents one by
			// one.
			index.Client.NestElasticClient("dynamicpersonalizationevent").DeleteByQuery<T>(x => x.MatchAll());
		}

		public List<Tuple<string, long>> GetCounts<T>(Expression<Func<T, string>> filterSelector, string filterValue, Expression<Func<T, string>> countSelector) where T : class, IEventObject
		{
			// Only a member access passes, such as x => x.UserId. x => x.Name.Trim() is a method
			// call, so it has no MemberExpression and throws.
			var filterProperty = (filterSelector.Body as MemberExpression)?.Member as PropertyInfo;
			if (filterProperty == null)
			{
				throw new ArgumentException();
			}

			var filterField = ConvertToCamelCase(filterProperty.Name);

			var countProperty = (countSelector.Body as MemberExpression)?.Member as PropertyInfo;
			if (countProperty == null)
			{
				throw new ArgumentException();
			}

			var countField = ConvertToCamelCase(countProperty.Name);

			var query = new MatchQuery { Field = filterField, Query = filterValue };

			// The index name is the current index name plus _dynamicpersonalizationevent, fetched
			// by blocking on the async call. Both aggregation levels are keyed by countField, and
			// at most 1000 distinct values come back as buckets.
			var searchRequest = new SearchRequest<T>(index.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult() + "_dynamicpersonalizationevent")
			{
				Aggregations = new Dictionary<string, IAggregationContainer>
				{
					{
						countField, new AggregationContainer
						{
							Filter = new FilterAggregation("Filter")
							{
								Filter = query
							},
							Aggregations = new Dictionary<string, IAggregationContainer>
							{
								{
									countField,
									new AggregationContainer
									{
										Terms = new TermsAggregation("Facet")
										{
											Field = countField,
											Size = 1000
										}
									}
								}
							}
						}
					}
				}
			};

			try
			{
				var termsAggregate = index.Client.NestElasticClient("dynamicpersonalizationevent").Search<T>(searchRequest).Aggregations.ToHitsTuples(countField);
				return termsAggregate;
			}
			catch (WebException e)
			{
				// Connection failures surface as a general Exception with the inner message
				// appended.
				throw new Exception("ElasticsearchNext server not found:" + e.InnerException?.Message, e);
			}
		}

		/// <summary>
		/// Only the first character is lowered, so UserId becomes userId. An empty string would
		/// throw, but property names are never empty.
		/// </summary>
		private static string ConvertToCamelCase(string text) => char.ToLowerInvariant(text[0]) + text.Substring(1);
	}
}
