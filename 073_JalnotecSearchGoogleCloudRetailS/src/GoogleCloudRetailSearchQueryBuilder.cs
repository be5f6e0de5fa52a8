/*
 * Turns the shared search query abstraction into Google Retail Search filter strings, held in
 * GoogleCloudRetailSearchSearchQuery objects. Field names go through GrsFieldName before use.
 * Single-field builders choose a numeric, boolean or text setter from the fieldType string.
 * Compound builders render child queries with ToSearchQuery and join them with AND or OR, so
 * queries given to MakeBooleanQuery must be GoogleCloudRetailSearchSearchQuery. Free-text
 * multimatch variants become keyword queries, function scoring is wrapped without being rendered,
 * and the nested builders return null.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Search.Enums;
    using Jalnotec.Search.GoogleCloudRetailSearch.Extensions;
    using Jalnotec.Search.GoogleCloudRetailSearch.Models;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.Model;

    public class GoogleCloudRetailSearchQueryBuilder : IGoogleCloudRetailSearchQueryBuilder
    {
        /// <summary>
        /// The match mode is checked first: Fuzzy escapes the value, and Prefix and Date use their
        /// own setters. Every other mode, Exact included, falls back to fieldType, which is
        /// compared case-sensitively, so "single" is treated as text.
        /// </summary>
        public SearchQuery MakeFieldQuery(string field, string value, FieldMatch match = FieldMatch.Exact, bool not = false, float? boost = null, string fieldType = "String")
        {
            GoogleCloudRetailSearchSearchQuery searchQuery = new GoogleCloudRetailSearchSearchQuery();

            switch (match)
            {
                case FieldMatch.Fuzzy:
                    searchQuery.SetMatchWithEscape(field.GrsFieldName(), value);
                    break;
                case FieldMatch.Prefix:
                    searchQuery.SetPrefix(field.GrsFieldName(), value);
                    break;
                case FieldMatch.Date:
                    searchQuery.SetFieldValue(field.GrsFieldName(), value);
                    break;
                default:

                    if (fieldType == "Single")
                    {
                        searchQuery.SetNumericFieldValue(field.GrsFieldName(), value);
                    }
                    else if (fieldType == "Boolean")
                    {
                        searchQuery.SetBooleanFieldValue(field.GrsFieldName(), value);
                    }
                    else
                    {
                        searchQuery.SetMatch(field.GrsFieldName(), value);
                    }

                    break;
            }

            // Negation is set only when requested; when not is false, IsNot is never called and
            // the query keeps its default.
            if (not)
            {
                searchQuery.IsNot(true);
            }

            return searchQuery;
        }

        public SearchQuery MakeFieldMultivalueQuery(string field, IEnumerable<string> values, bool not = false)
        {
            // (ProductTags: ANY("rx", "caffeine free"))
            List<string> filteredValues = values.Where(value => value.IsNotBlank()).ToList();
            // Each value is wrapped in double quotes with backslashes and quotes escaped; e.g. values "rx", "" and
            // "caffeine free" give ProductTags: ANY("rx","caffeine free"). All-blank input gives
            // ANY().
            string searchValues = string.Join(",", filteredValues.Select(value => $"\"{value.Replace("\\", "\\\\").Replace("\"", "\\\"")}\""));
            // Unlike MakeFieldQuery, this method always calls IsNot, even when not is false.
            var searchString = $"{field.GrsFieldName()}: ANY({searchValues})";

            return new GoogleCloudRetailSearchSearchQuery()
                .SetQuery(searchString)
                .IsNot(not);
        }

        /// <summary>
        /// Only non-null, valid children are rendered. A child of any other SearchQuery type makes
        /// Cast throw InvalidCastException when the sequence is enumerated.
        /// </summary>
        public SearchQuery MakeBooleanQuery(List<SearchQuery> queries, Operation operation)
        {
            // (showDisplayable:true AND (nodeAttributes:parentSKU OR nodeAttributes:childSKU))

            string delimiter = operation == Operation.And ? " AND " : " OR ";
            var grsQueries = queries.Cast<GoogleCloudRetailSearchSearchQuery>().Where(a => a is not null && a.IsValid());
            string queryString = string.Join(delimiter, grsQueries.Select(a => a.ToSearchQuery() ?? string.Empty));

            // The result keeps the whole input list through SetQueries, invalid entries included,
            // next to the rendered string.
            GoogleCloudRetailSearchSearchQuery result = new GoogleCloudRetailSearchSearchQuery().SetQueries(queries);

            // Parentheses are added only when there are two or more valid children. With And,
            // three children give "(a AND b AND c)", one gives a bare "a", and none gives an empty
            // query string.
            return grsQueries.Count() > 1
                ? result.SetQuery($"({queryString})")
                : result.SetQuery(queryString ?? string.Empty);
        }

        //// This is used for Product Attribute Filters
        public SearchQuery MakeBooleanQueryFilter(SearchQuery searchQuery)
        {
            // simply return the searchQuery, the boolean aspect of the json is already handled by converting a Set of queries to be combined with boolean operation and ocnvertin that to a Field Query, hence "Filter"
            return searchQuery;
        }

        /// <summary>
        /// The combined group is negated as one unit rather than child by child. The throw fires
        /// only if MakeBooleanQuery returns some other query type.
        /// </summary>
        public SearchQuery MakeBooleanNotQuery(List<SearchQuery> queries, Operation operation)
        {
            var result = MakeBooleanQuery(queries, operation);
            if (result is GoogleCloudRetailSearchSearchQuery googleCloudRetailSearchSearchQuery)
            {
                return googleCloudRetailSearchSearchQuery.IsNot(true);
            }

            throw new InvalidOperationException($"Invalid Type: {result.GetType().Name} was provided when needed {nameof(GoogleCloudRetailSearchSearchQuery)}");
        }

        /// <summary>
        /// "*:*" is the match-everything pattern, passed on as a literal query string.
        /// </summary>
        public SearchQuery MakeAllDocumentQuery()
        {
            return new GoogleCloudRetailSearchSearchQuery()
                .SetQuery("*:*");
        }

        /// <summary>
        /// Bounds are inclusive and formatted with the invariant culture, so the decimal separator
        /// is always a dot. For example, min 10.5 and max 20 give "f &gt;=10.5 AND f &lt;=20",
        /// where f is the mapped field name. A single bound gives a single comparison, and no
        /// bounds returns null.
        /// </summary>
        public SearchQuery MakeNumericRangeQuery(string field, decimal? min, decimal? max)
        {
            if (min.HasValue && max.HasValue)
            {
                return new GoogleCloudRetailSearchSearchQuery()
                    .SetQuery($"{field.GrsFieldName()} >={min.Value.ToString(CultureInfo.InvariantCulture)} AND {field.GrsFieldName()} <={max.Value.ToString(CultureInfo.InvariantCulture)}");
            }

            if (min.HasValue)
            {
                return new GoogleCloudRetailSearchSearchQuery()
                    .SetQuery($"{field.GrsFieldName()} >={min.Value.ToString(CultureInfo.InvariantCulture)}");
            }

            return max.HasValue ? new GoogleCloudRetailSearchSearchQuery()
                .SetQuery($"{field.GrsFieldName()} <={max.Value.ToString(CultureInfo.InvariantCulture)}") : null;
        }

        public SearchQuery MakeFuzzyQuery(string field, string value, decimal minimumSimilarity, int prefixLength, float? boost)
        {
            return new GoogleCloudRetailSearchSearchQuery()
                .SetFuzzy(field.GrsFieldName(), value)
                ;
        }

        /// <summary>
        /// The text becomes a keyword query, named with boostName through SetName.
        /// </summary>
        public SearchQuery MakeMultimatchQuery(Type entityType, string query, List<string> fields, bool allMatch = false, string boostName = null)
        {
            return new GoogleCloudRetailSearchSearchQuery()
                .SetKeyword(query)
                .SetName(boostName);
        }

        /// <summary>
        /// The prefix, fuzzy and phrase variants below all produce the same keyword query from the
        /// raw text.
        /// </summary>
        public SearchQuery MakeMultimatchPrefixQuery(Type entityType, string query, List<string> fields)
        {
            return new GoogleCloudRetailSearchSearchQuery()
                .SetKeyword(query);
        }

        public SearchQuery MakeMultiMatchFuzzyQuery(Type entityType, string query, List<string> fields)
        {
            return new GoogleCloudRetailSearchSearchQuery()
                .SetKeyword(query);
        }

        public SearchQuery MakeMultiMatchPhraseQuery(Type entityType, string query, List<string> fields)
        {
            return new GoogleCloudRetailSearchSearchQuery()
                .SetKeyword(query);
        }

        /// <summary>
        /// Uses the same fieldType dispatch as MakeFieldQuery's fallback, with the value turned
        /// into text by ToString; IsNot(not) is always applied.
        /// </summary>
        public SearchQuery MakeTermQuery(string field, object value, bool not = false, string fieldType = "String")
        {
            if (fieldType == "Single")
            {
                return new GoogleCloudRetailSearchSearchQuery()
                    .SetNumericFieldValue(field.GrsFieldName(), value.ToString() ?? string.Empty)
                    .IsNot(not);
            }

            if (fieldType == "Boolean")
            {
                return new GoogleCloudRetailSearchSearchQuery()
                    .SetBooleanFieldValue(field.GrsFieldName(), value.ToString() ?? string.Empty)
                    .IsNot(not);
            }

            return new GoogleCloudRetailSearchSearchQuery()
                .SetMatch(field.GrsFieldName(), value.ToString() ?? string.Empty)
                .IsNot(not);
        }

        /// <summary>
        /// Each value becomes its own single-field query, using the same fieldType dispatch and
        /// negation. The rendered queries are joined without parentheses. So with not true and Or,
        /// values 1 and 4 give two separately negated terms joined by OR, not a negated group.
        /// </summary>
        public SearchQuery MakeTermsQuery(string field, IEnumerable<object> values, Operation operation = Operation.Or, bool not = false, string fieldType = "String")
        {
            SearchQuery Convert(object val)
            {
                if (fieldType == "Single")
                {
                    return new GoogleCloudRetailSearchSearchQuery()
                        .SetNumericFieldValue(field.GrsFieldName(), val.ToString() ?? string.Empty)
                        .IsNot(not);
                }

                if (fieldType == "Boolean")
                {
                    return new GoogleCloudRetailSearchSearchQuery()
                        .SetBooleanFieldValue(field.GrsFieldName(), val.ToString() ?? string.Empty)
                        .IsNot(not);
                }

                return new GoogleCloudRetailSearchSearchQuery()
                    .SetMatch(field.GrsFieldName(), val.ToString() ?? string.Empty)
                    .IsNot(not);
            }

            // Values are turned into strings before Convert runs, so Convert only ever receives
            // strings.
            SearchQuery ConvertStr(object a) => Convert(a.ToString() ?? string.Empty);

            // data.whse:1 OR data.whse:4
            var queryString = string.Join(
                operation == Operation.And ? " AND " : " OR ",
                values.Select(ConvertStr).Select(a => a.ToSearchQuery()));

            // The result carries only the joined string. Unlike MakeBooleanQuery, it does not keep
            // the per-value queries through SetQueries.
            return new GoogleCloudRetailSearchSearchQuery().SetQuery(queryString);
        }

        /// <summary>
        /// Packs the inner query, the score functions and the boost mode into a function-score
        /// query; nothing is rendered here.
        /// </summary>
        public SearchQuery MakeFunctionScoreQuery(SearchQuery searchQuery, List<ISearchScoreFunction> scoreFunctions, FunctionBoostMode boostMode)
        {
            return new GoogleCloudRetailSearchFunctionScoreQuery
            {
                FunctionQuery = searchQuery,
                Functions = scoreFunctions,
                FunctionBoostMode = boostMode,
            };
        }

        // NOTE: This is used for External Searches
        public SearchQuery MakeMultimatchQuery(Type entityType, string query, string analyzer, SearchOperator operation, SearchTextQueryType type, List<string> fieldsWithBoost, List<string> fieldsWithoutBoost, bool allMatch, int? slop = null, string boostName = null)
        {
            // Boosted fields come first, then unboosted ones. Each field gets a match on the same
            // query text, and the matches are joined by the SearchOperator; for example, fields
            // name and sku with Or give the two rendered matches joined by " OR ".
            string queryString = string.Join(
                operation == SearchOperator.And ? " AND " : " OR ",
                fieldsWithBoost.Concat(fieldsWithoutBoost).Select(field => new GoogleCloudRetailSearchSearchQuery().SetMatch(field.GrsFieldName(), query)).Select(a => a.ToSearchQuery()));

            return new GoogleCloudRetailSearchSearchQuery().SetQuery(queryString);
        }

        /// <summary>
        /// All three nested builders return null, so callers must handle a missing clause.
        /// </summary>
        public SearchQuery MakeNestedBooleanQuery(string nestedPath, List<SearchQuery> queries, Operation operation)
        {
            return null;
        }

        public SearchQuery MakeNestedQuery(string nestedPath, SearchQuery query)
        {
            return null;
        }

        public SearchQuery MakeNestedFieldExistsQuery(string nestedPath, string nestedFieldPath)
        {
            return null;
        }
    }
}
