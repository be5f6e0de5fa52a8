/*
 * Turns the shared search abstraction's requests into query strings in the search service's field
 * syntax, carried on HawksearchSearchQuery objects. Single-field methods pick a field suffix
 * (.text, .keyword, .prefix, .wildcard, or none for numbers and booleans) through that model's
 * setters. Composite methods render each child with ToSearchQuery, join the results with AND or
 * OR, and wrap two or more clauses in parentheses. Negation is a flag on the query object that
 * takes effect only when it is rendered. Because child queries are cast to HawksearchSearchQuery,
 * every query handed back in must come from this builder.
 */
namespace Jalnotec.Search.Hawksearch
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Search.Hawksearch.Models;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.Model;
    using Jalnotec.Core.Plugins.Search.Enums;

    public class HawksearchQueryBuilder : IHawksearchQueryBuilder
    {
        /// <summary>
        /// Match mode is tested before fieldType, so a Phrase, Prefix or Exact request on a
        /// "Single" or "Boolean" field still gets a text or keyword clause; boost is not read.
        /// </summary>
        public SearchQuery MakeFieldQuery(string field, string value, FieldMatch match = FieldMatch.Normal, bool not = false, float? boost = null, string fieldType = "String")
        {
            var query = new HawksearchSearchQuery();
            if (match == FieldMatch.Phrase)
            {
                query.SetMatchWithEscape(field, value);
            }
            else if (match == FieldMatch.Prefix)
            {
                query.SetPrefix(field, value);
            }
            else if (match == FieldMatch.Exact)
            {
                query.SetFieldValue(field, value);
            }
            else if (fieldType == "Single")
            {
                query.SetNumericFieldValue(field, value);
            }
            else if (fieldType == "Boolean")
            {
                query.SetBooleanFieldValue(field, value);
            }
            else
            {
                query.SetMatch(field, value);
            }

            // A blank value leaves Query unset, so a negated blank query renders as a NOT with
            // nothing after it.
            if (not)
            {
                query.IsNot(true);
            }

            return query;
        }

        /// <summary>
        /// Blank values are dropped first. Field "Brand" with values "A", "" and "B" gives
        /// (brand.keyword: "A" OR brand.keyword: "B"). A single value gets no parentheses, and
        /// all-blank input gives an empty query that IsValid rejects.
        /// </summary>
        public SearchQuery MakeFieldMultivalueQuery(string field, IEnumerable<string> values, bool not = false)
        {
            var validValues = values.Where(value => value.IsNotBlank());
            var query = string.Join(" OR ", validValues.Select(value => field.ToLowerInvariant() + ".keyword: \"" + value + "\""));
            if (validValues.Count() > 1)
            {
                query = "(" + query + ")";
            }

            return new HawksearchSearchQuery()
                .SetQuery(query)
                .IsNot(not);
        }

        /// <summary>
        /// Only children that pass IsValid are joined, so blank or empty-group children drop out. A
        /// keyword clause combined by And with a negated text clause gives (brand.keyword: x AND
        /// (NOT color.text: "red")).
        /// </summary>
        public SearchQuery MakeBooleanQuery(List<SearchQuery> queries, Operation operation)
        {
            var joinOperator = operation == Operation.And ? " AND " : " OR ";
            // Cast throws InvalidCastException if any element was built by a different query
            // model.
            var validQueries = queries.Cast<HawksearchSearchQuery>().Where(a => a != null && a.IsValid());
            var joinedQuery = string.Join(joinOperator, validQueries.Select(a => a.ToSearchQuery() ?? ""));
            // The full list is attached, invalid entries included, so the first non-blank keyword
            // of any child becomes this query's keyword.
            var outerQuery = new HawksearchSearchQuery()
                .SetQueries(queries);

            if (validQueries.Count() > 1)
            {
                return outerQuery.SetQuery("(" + joinedQuery + ")");
            }

            // With no valid children the query is empty, so an enclosing MakeBooleanQuery skips
            // this one as well.
            return outerQuery.SetQuery(joinedQuery ?? "");
        }

        /// <summary>
        /// Negates the whole joined group once, not each child.
        /// </summary>
        public SearchQuery MakeBooleanNotQuery(List<SearchQuery> queries, Operation operation)
        {
            return ((HawksearchSearchQuery)MakeBooleanQuery(queries, operation)).IsNot(true);
        }

        /// <summary>
        /// Field and value wildcards together match every document.
        /// </summary>
        public SearchQuery MakeAllDocumentQuery()
        {
            return new HawksearchSearchQuery()
                .SetQuery("*:*");
        }

        /// <summary>
        /// Field "Price" with min 5 and max 10 gives "price: &gt;=5 AND price: &lt;=10"; a missing
        /// bound drops that side.
        /// </summary>
        public SearchQuery MakeNumericRangeQuery(string field, decimal? min, decimal? max)
        {
            if (min != null && max != null)
            {
                return new HawksearchSearchQuery()
                    .SetQuery(
                        $"{field.ToLowerInvariant()}: >={min.Value} AND {field.ToLowerInvariant()}: <={max.Value}");
            }

            if (min != null)
            {
                return new HawksearchSearchQuery()
                    .SetQuery(
                        $"{field.ToLowerInvariant()}: >={min.Value}");
            }

            if (max != null)
            {
                return new HawksearchSearchQuery()
                    .SetQuery(
                        $"{field.ToLowerInvariant()}: <={max.Value}");
            }

            // With neither bound there is no query object at all, so callers must handle null
            // here, unlike the other methods.
            return null;
        }

        /// <summary>
        /// Builds a wildcard clause on the field with the value quoted; similarity, prefix length
        /// and boost are not passed on.
        /// </summary>
        public SearchQuery MakeFuzzyQuery(string field, string value, decimal minimumSimilarity, int prefixLength, float? boost)
        {
            return new HawksearchSearchQuery()
                .SetFuzzy(field, value);
        }

        /// <summary>
        /// Keeps the raw text as the query's keyword rather than a field clause, and sets the name
        /// only when boostName is not blank.
        /// </summary>
        public SearchQuery MakeMultimatchQuery(Type entityType, string query, List<string> fields, bool allMatch = false, string boostName = null)
        {
            return new HawksearchSearchQuery()
                .SetKeyword(query)
                .SetName(boostName);
        }

        public SearchQuery MakeMultimatchPrefixQuery(Type entityType, string query, List<string> fields)
        {
            return new HawksearchSearchQuery()
                .SetKeyword(query);
        }

        public SearchQuery MakeMultiMatchFuzzyQuery(Type entityType, string query, List<string> fields)
        {
            return new HawksearchSearchQuery()
                .SetKeyword(query);
        }

        public SearchQuery MakeMultiMatchPhraseQuery(Type entityType, string query, List<string> fields)
        {
            return new HawksearchSearchQuery()
                .SetKeyword(query);
        }

        /// <summary>
        /// value is turned into text with ToString, so a null value throws; there is no phrase,
        /// prefix or exact mode here.
        /// </summary>
        public SearchQuery MakeTermQuery(string field, object value, bool not = false, string fieldType = "String")
        {
            if (fieldType == "Single")
            {
                return new HawksearchSearchQuery().SetNumericFieldValue(field, value.ToString())
                    .IsNot(not);
            }

            if (fieldType == "Boolean")
            {
                return new HawksearchSearchQuery().SetBooleanFieldValue(field, value.ToString())
                    .IsNot(not);
            }

            return new HawksearchSearchQuery().SetMatch(field, value.ToString())
                .IsNot(not);
        }

        /// <summary>
        /// Builds one clause per value using the same fieldType rules as MakeTermQuery, through the
        /// local mapper.
        /// </summary>
        public SearchQuery MakeTermsQuery(string field, IEnumerable<object> values, Operation operation = Operation.Or, bool not = false, string fieldType = "String")
        {
            HawksearchSearchQuery MapToSearchQuery(object val)
            {
                if (fieldType == "Single")
                {
                    return new HawksearchSearchQuery().SetNumericFieldValue(field, val.ToString());
                }

                if (fieldType == "Boolean")
                {
                    return new HawksearchSearchQuery().SetBooleanFieldValue(field, val.ToString());
                }

                return new HawksearchSearchQuery().SetMatch(field, val.ToString());
            }
            
            // Field "Qty" with type "Single", values 1 and 2, and Or gives (qty: 1 OR qty: 2).
            var joinOperator = operation == Operation.And ? " AND " : " OR ";
            // Each value is turned into a string before mapping, and two or more clauses are
            // wrapped in parentheses, like MakeBooleanQuery; negation applies to the whole group.
            var query = string.Join(joinOperator, values.Select(a => MapToSearchQuery(a.ToString())).Select(a => a.ToSearchQuery()));
            if (values.Count() > 1)
            {
                query = "(" + query + ")";
            }

            return new HawksearchSearchQuery()
                .SetQuery(query)
                .IsNot(not);
        }

        /// <summary>
        /// Wraps the query in a separate function-score type that carries the score functions and
        /// boost mode, and sets no query string of its own.
        /// </summary>
        public SearchQuery MakeFunctionScoreQuery(SearchQuery searchQuery, List<ISearchScoreFunction> scoreFunctions, FunctionBoostMode boostMode)
        {

            return new HawksearchFunctionScoreQuery()
            {
                FunctionQuery = searchQuery,
                Functions = scoreFunctions,
                FunctionBoostMode = boostMode    
            };
        }

        /// <summary>
        /// Every field, boosted or not, gets a quoted text match on the same text. Fields "Name"
        /// and "Sku" with text "drill" under And give (name.text: "drill" AND sku.text: "drill").
        /// </summary>
        public SearchQuery MakeMultimatchQuery(Type entityType, string query, string analyzer, SearchOperator operation, SearchTextQueryType type, List<string> fieldsWithBoost, List<string> fieldsWithoutBoost, bool allMatch, int? slop = null, string boostName = null)
        {
            var joinOperator = operation == SearchOperator.And ? " AND " : " OR ";
            var q = string.Join(joinOperator, (fieldsWithBoost.Concat(fieldsWithoutBoost)).Select(field => new HawksearchSearchQuery().SetMatch(field, query)).Select(a => a.ToSearchQuery()));
            if (fieldsWithBoost.Concat(fieldsWithoutBoost).Count() > 1)
            {
                q = "(" + q + ")";
            }
            return new HawksearchSearchQuery()
                .SetQuery(q);
        }

        /// <summary>
        /// Returns the same instance, so filter and scoring contexts share one query string.
        /// </summary>
        public SearchQuery MakeBooleanQueryFilter(SearchQuery query)
        {
            return query;
        }
    
        /// <summary>
        /// This and the next two methods throw NotSupportedException, so callers must not build
        /// nested-path queries with this builder.
        /// </summary>
        public SearchQuery MakeNestedBooleanQuery(string nestedPath, List<SearchQuery> queries, Operation operation)
        { throw new NotSupportedException(); }
    
        public SearchQuery MakeNestedQuery(string nestedPath, SearchQuery query)
        { throw new NotSupportedException(); }
    
        public SearchQuery MakeNestedFieldExistsQuery(string nestedPath, string nestedFieldPath)
        { throw new NotSupportedException(); }
    }
}
