/*
 * Stores and queries event documents in Elasticsearch through the client of an injected
 * IElasticsearchIndex, implementing IEventRepository. Reads return null when a document is
 * missing. Writes stamp each event's Time with the provider's current time before indexing.
 * Deletes work either by one event's id or by match-all on the event type. GetCounts turns two
 * property selectors into camel-cased field names and runs a filter aggregation that wraps a terms
 * aggregation. It returns term counts for events whose filter field matches the given value.
 */
namespace Jalnotec.Search.Elasticsearch.EventRepository
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using Elasticsearch.DocumentTypes.Product;
    using Elasticsearch.DocumentTypes.Product.Query;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Nest;

    /// <summary>
    /// Events repository for Elasticsearch
    /// </summary>
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Elasticsearch")]
    public class ElasticSearchEventRepository : IEventRepository
    {
        /// <summary>
        /// Supplies the Elasticsearch client and alias; every method goes through it, and the
        /// repository keeps no other state.
        /// </summary>
        private readonly IElasticsearchIndex index;

        ///<summary>
        /// Constructor
        ///</summary>
        ///<param name="index"></param>
        public ElasticSearchEventRepository(IElasticsearchIndex index)
        {
            this.index = index;
        }

        /// <summary>
        /// Get Event
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="id"></param>
        /// <returns></returns>
        public T GetById<T>(Guid id) where T : class, IEventObject
        {
            // Looks up by document id; when the response reports the document as not found, the
            // method returns null, since T is a reference type.
            var result = this.index.Client.Get<T>(id);

            if (!result.Found)
            {
                return default(T);
            }

            return result.Source;
        }

        /// <summary>
        /// Create one event
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        public void Insert<T>(T value) where T : class, IEventObject
        {
            // Any Time the caller set is overwritten with the provider's current time before
            // indexing.
            value.Time = DateTimeProvider.Current.Now;
            this.index.Client.Index<T>(value);
        }

        /// <summary>
        /// Create list of Events
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="values"></param>
        public void InsertMany<T>(IList<T> values) where T : class, IEventObject
        {
            // The time is read once, so every event in the batch gets the same timestamp.
            var time = DateTimeProvider.Current.Now;
            foreach (var value in values)
            {
                value.Time = time;
            }

            this.index.Client.IndexMany(values);
        }

        /// <summary>
        /// Delete Event
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        public void Delete<T>(T value) where T : class, IEventObject
        {
            // Deletes by the event's Id; no other field of value is used.
            this.index.Client.Delete<T>(value.Id);
        }

        /// <summary>
        /// Delete all events
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public void DeleteAll<T>() where T : class, IEventObject
        {
            // Removes every document of type T, since the query is match-all.
            this.index.Client.DeleteByQuery<T>(x => x.MatchAll());
        }

        /// <summary>
        /// Gets count for given event index type.
        /// </summary>
        /// <typeparam name="T">Associated IEventObject class i.e. ProductErrorIndex,ProductUsageIndex.</typeparam>
        /// <param name="filterSelector">Filters results for the given type for example a product ID.</param>
        /// <param name="filterValue">Product ID that we want to restrict results.</param>
        /// <param name="countSelector">Property to get count from.</param>
        /// <returns></returns>
        public List<Tuple<string, long>> GetCounts<T>(Expression<Func<T, string>> filterSelector, string filterValue, Expression<Func<T, string>> countSelector) where T : class, IEventObject
        {
            // The selector must be a plain property access such as x => x.ProductId; a method call
            // or a field access leaves filterProperty null and throws ArgumentException.
            var filterProperty = (filterSelector.Body as MemberExpression)?.Member as PropertyInfo;
            if (filterProperty == null)
            {
                throw new ArgumentException();
            }

            // Field names in the index are camel-cased, so ProductId becomes productId.
            var filterName = ConvertToCamelCase(filterProperty.Name);

            var countProperty = (countSelector.Body as MemberExpression)?.Member as PropertyInfo;
            if (countProperty == null)
            {
                throw new ArgumentException();
            }

            var countName = ConvertToCamelCase(countProperty.Name);

            // A match query runs filterValue through the field's mapping rather than comparing it
            // as a raw term.
            var filterQuery = new MatchQuery { Field = filterName, Query = filterValue };

            // The outer aggregation, keyed by countName, keeps only events matching the filter.
            // Its inner terms aggregation, also keyed by countName, counts events per distinct
            // value of the count field and returns at most 1000 buckets. The search runs against
            // the index alias.
            var searchDescriptor = new SearchRequest<T>(this.index.Alias)
            {
                Aggregations = new Dictionary<string, AggregationContainer>
                {
                    {
                        countName, new AggregationContainer()
                        {
                            Filter = new FilterAggregation("Filter")
                            {
                                Filter = filterQuery
                            },
                            Aggregations = new Dictionary<string, AggregationContainer>
                            {
                                {
                                    countName,
                                    new AggregationContainer()
                                    {
                                        Terms = new TermsAggregation("Facet")
                                        {
                                            Field = countName,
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
                var searchResponse = index.Client.Search<T>(searchDescriptor);
                // ToHitsTuples reads the aggregations using countName, the key used at both levels
                // above.
                return AggregationsHelperExtensions.ToHitsTuples(searchResponse.Aggs, countName);
            }
            catch (System.Net.WebException webException)
            {
                // A WebException from the client is rethrown as a plain Exception whose message
                // carries the inner exception's message.
                throw new Exception("Elasticsearch server not found:" + webException.InnerException?.Message);
            }
        }

        /// <summary>
        /// Lowercases only the first character; for example, ERPNumber becomes eRPNumber, not
        /// erpNumber.
        /// </summary>
        private static string ConvertToCamelCase(string text)
        {
            var firstLetter = char.ToLowerInvariant(text[0]);
            return $"{firstLetter}{text.Substring(1)}";
        }
    }
}
