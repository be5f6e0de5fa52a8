/*
 * Translates search requests from the shared search model into NEST query objects, each wrapped in
 * an ElasticsearchSearchQuery whose QueryContainer holds the Elasticsearch query. Callers build
 * leaf queries (field, term, range, fuzzy, multi-match) and then compose them through the boolean,
 * nested, filter and function-score builders. Those builders unwrap the containers they receive by
 * casting back to ElasticsearchSearchQuery. Field and query boosts come from the boost helper,
 * keyed by entity type name. The minimum-should-match string comes from the partial matching
 * settings, so the injected settings shape every multi-match query built here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.ElasticsearchNext.Models;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.Model;
using Jalnotec.Search.Shared.SystemSettings;
using Nest;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.ElasticsearchNext
{
    /// <summary>
    /// Every SearchQuery passed to a composing method must be an ElasticsearchSearchQuery built
    /// here. Other SearchQuery types fail the direct casts, or give a null inner query where an
    /// as-cast is used.
    /// </summary>
    public class ElasticsearchQueryBuilder : IElasticsearchQueryBuilder
    {
        /// <summary>
        /// Supplies per-entity boost values and the field key prefix used by AddFieldBoostValues
        /// and the multi-match builders.
        /// </summary>
        protected readonly IBoostHelper BoostHelper;
        protected readonly PartialMatchingSettings PartialMatchingSettings;
        protected readonly FuzzySearchSettings FuzzySearchSettings;

        public ElasticsearchQueryBuilder(IBoostHelper boostHelper, PartialMatchingSettings partialMatchingSettings, FuzzySearchSettings fuzzySearchSettings)
        {
            BoostHelper = boostHelper;
            PartialMatchingSettings = partialMatchingSettings;
            FuzzySearchSettings = fuzzySearchSettings;
        }

        /// <summary>
        /// StartsWith yields a prefix query; every other FieldMatch value falls through to an
        /// analyzed match query.
        /// </summary>
        public SearchQuery MakeFieldQuery(string field, string value, FieldMatch match = FieldMatch.Exact, bool not = false, float? boost = null, string fieldType = "String")
        {
            ElasticsearchSearchQuery searchQuery = new ElasticsearchSearchQuery();
            if (match == FieldMatch.StartsWith)
            {
                searchQuery.QueryContainer = new PrefixQuery
                {
                    Field = field,
                    Boost = boost == null ? (double?)null : boost.Value,
                    Value = value
                };
            }
            else
            {
                searchQuery.QueryContainer = new MatchQuery
                {
                    Field = field,
                    Boost = boost == null ? (double?)null : boost.Value,
                    Query = value
                };
            }

            // Negation runs after the query is chosen, so it covers both the prefix and the match
            // case; NEST's ! operator wraps the query in a bool must_not clause.
            searchQuery.QueryContainer = not ? !searchQuery.QueryContainer : searchQuery.QueryContainer;
            return searchQuery;
        }

        /// <summary>
        /// Matches documents whose field holds any of the given values as exact, unanalyzed terms.
        /// The field name is used as given, while MakeTermsQuery camel-cases it.
        /// </summary>
        public SearchQuery MakeFieldMultivalueQuery(string field, IEnumerable<string> values, bool not = false)
        {
            ElasticsearchSearchQuery searchQuery = new ElasticsearchSearchQuery {QueryContainer = new TermsQuery {Field = field, Terms = values}};
            searchQuery.QueryContainer = not ? !searchQuery.QueryContainer : searchQuery.QueryContainer;
            return searchQuery;
        }

        /// <summary>
        /// Only FieldValueFactor and Weight functions are translated; any other
        /// ISearchScoreFunction is skipped without error. A weight function's Filter must be an
        /// ElasticsearchSearchQuery or the cast throws. The shared boost mode is cast by numeric
        /// value, so its members must line up with NEST's FunctionBoostMode.
        /// </summary>
        public SearchQuery MakeFunctionScoreQuery(SearchQuery searchQuery, List<ISearchScoreFunction> scoreFunctions, Shared.Model.FunctionBoostMode boostMode)
        {
            ElasticsearchSearchQuery elasticsearchQuery = new ElasticsearchSearchQuery();

            List<IScoreFunction> esScoreFunctions = new List<IScoreFunction>();
            foreach (ISearchScoreFunction searchScoreFunction in scoreFunctions)
            {
                if (searchScoreFunction is Shared.Model.Functions.FieldValueFactorFunction)
                    esScoreFunctions.Add(new FieldValueFactorFunction {Field = searchScoreFunction.Field});
                else if (searchScoreFunction is Shared.Model.Functions.WeightFunction)
                    esScoreFunctions.Add(
                        new WeightFunction() {Filter = ((ElasticsearchSearchQuery) searchScoreFunction.Filter).QueryContainer, Weight = searchScoreFunction.Weight});
            }

            elasticsearchQuery.QueryContainer =
                new FunctionScoreQuery() {Query = ((ElasticsearchSearchQuery) searchQuery).QueryContainer, Functions = esScoreFunctions, BoostMode = (Nest.FunctionBoostMode)boostMode};
            return elasticsearchQuery;
        }

        /// <summary>
        /// A single query is returned as is, without a bool wrapper. An empty or longer list goes
        /// to CombineQueries, where And becomes must clauses and anything else becomes should
        /// clauses.
        /// </summary>
        public SearchQuery MakeBooleanQuery(List<SearchQuery> queries, Operation operation)
        {
            return queries.Count == 1 ? queries.First() : CombineQueries(queries, operation);
        }

        /// <summary>
        /// If the combined query is not an ElasticsearchSearchQuery, the nested query is built with
        /// a null inner query instead of failing.
        /// </summary>
        public SearchQuery MakeNestedBooleanQuery(string nestedPath, List<SearchQuery> queries, Operation operation)
        {
            ElasticsearchSearchQuery nestedQuery = MakeBooleanQuery(queries, operation) as ElasticsearchSearchQuery;

            return new ElasticsearchSearchQuery {QueryContainer = new NestedQuery {Path = nestedPath, Query = nestedQuery?.QueryContainer}};
        }

        public SearchQuery MakeNestedQuery(string nestedPath, SearchQuery query)
        {
            ElasticsearchSearchQuery nestedQuery = query as ElasticsearchSearchQuery;

            return new ElasticsearchSearchQuery {QueryContainer = new NestedQuery {Path = nestedPath, Query = nestedQuery?.QueryContainer}};
        }

        /// <summary>
        /// Matches parent documents that have at least one nested object under nestedPath with a
        /// value at nestedFieldPath; the field path is used exactly as given.
        /// </summary>
        public SearchQuery MakeNestedFieldExistsQuery(string nestedPath, string nestedFieldPath)
        {
            return new ElasticsearchSearchQuery
            {
                QueryContainer = new NestedQuery
                {
                    Path = nestedPath,
                    Query = new ElasticsearchSearchQuery {QueryContainer = new ExistsQuery {Field = new Field(nestedFieldPath)}}.QueryContainer
                }
            };
        }

        /// <summary>
        /// NEST's unary + operator wraps the query in a bool filter clause, so it restricts results
        /// without adding to the score. The passed object is changed in place and returned; a
        /// non-Elasticsearch query comes back as null.
        /// </summary>
        public SearchQuery MakeBooleanQueryFilter(SearchQuery query)
        {
            ElasticsearchSearchQuery elasticsearchSearchQuery = query as ElasticsearchSearchQuery;

            if (elasticsearchSearchQuery != null)
            {
                elasticsearchSearchQuery.QueryContainer = +elasticsearchSearchQuery.QueryContainer;
            }

            return elasticsearchSearchQuery;
        }

        /// <summary>
        /// For one query, that query object itself is negated in place and returned. For several,
        /// the whole combination is negated: with Or, a document is excluded if it matches any
        /// query; with And, only if it matches all of them.
        /// </summary>
        public SearchQuery MakeBooleanNotQuery(List<SearchQuery> queries, Operation operation)
        {
            if (queries.Count == 1)
            {
                ElasticsearchSearchQuery elasticsearchSearchQuery = (ElasticsearchSearchQuery)queries.First();
                elasticsearchSearchQuery.QueryContainer = !elasticsearchSearchQuery.QueryContainer;
                return elasticsearchSearchQuery;
            }

            return CombineQueries(queries, operation, true);
        }

        public SearchQuery MakeAllDocumentQuery()
        {
            return new ElasticsearchSearchQuery {QueryContainer = new MatchAllQuery()};
        }

        /// <summary>
        /// Bounds are inclusive and converted from decimal to double; for example, min 10 and max
        /// null give field &gt;= 10. With both bounds null no query is built and null is returned,
        /// so callers must skip a null result.
        /// </summary>
        public SearchQuery MakeNumericRangeQuery(string field, decimal? min, decimal? max)
        {
            ElasticsearchSearchQuery searchQuery = new ElasticsearchSearchQuery();

            if (min != null && max != null)
            {
                searchQuery.QueryContainer = new NumericRangeQuery
                {
                    Field = field,
                    LessThanOrEqualTo = (double)max.Value,
                    GreaterThanOrEqualTo = (double)min.Value
                };
                return searchQuery;
            }

            if (min != null)
            {
                searchQuery.QueryContainer = new NumericRangeQuery {Field = field, GreaterThanOrEqualTo = (double)min.Value};
                return searchQuery;
            }

            if (max != null)
            {
                searchQuery.QueryContainer = new NumericRangeQuery {Field = field, LessThanOrEqualTo = (double)max.Value};
                return searchQuery;
            }

            return null;
        }

        public SearchQuery MakeFuzzyQuery(string field, string value, decimal minimumSimilarity, int prefixLength, float? boost)
        {
            ElasticsearchSearchQuery searchQuery = new ElasticsearchSearchQuery();
            // Fuzziness is given as a ratio of the similarity value, and boost defaults to 1 when
            // absent. The query is named after the field so hits can report which field matched.
            searchQuery.QueryContainer = new FuzzyQuery()
            {
                Fuzziness = Fuzziness.Ratio((double)minimumSimilarity),
                PrefixLength = prefixLength,
                Boost = boost ?? 1,
                Name = field,
                Field = field,
                Value = value
            };
            return searchQuery;
        }

        /// <summary>
        /// Fields keep the caller's casing and get per-field boosts from the helper. Terms are
        /// OR-ed and scored with most_fields, so a document matching in several fields scores
        /// higher. allMatch forces "100%", requiring every term; otherwise MinumumMustMatch
        /// applies. Lenient keeps type mismatches, such as text against a numeric field, from
        /// failing the query.
        /// </summary>
        public SearchQuery MakeMultimatchQuery(Type entityType, string query, List<string> fields, bool allMatch = false, string boostName = null)
        {
            List<Field> queryFields = fields.Select(o => new Field(o)).ToList();

            AddFieldBoostValues(entityType.Name, queryFields);

            ElasticsearchSearchQuery searchQuery = new ElasticsearchSearchQuery();
            searchQuery.QueryContainer = new MultiMatchQuery
            {
                Query = query,
                Operator = Operator.Or,
                Fields = queryFields.ToArray(),
                Type = TextQueryType.MostFields,
                MinimumShouldMatch = allMatch ? "100%" : MinumumMustMatch,
                Boost = BoostHelper.GetBoostValue(entityType.Name, boostName ?? "Query_Word"),
                Lenient = true
            };
            return searchQuery;
        }

        /// <summary>
        /// Unlike the first overload, field names are camel-cased, and only fieldsWithBoost get
        /// helper boosts; either list may be null. Operator and query type are cast by numeric
        /// value, so the shared enums must match NEST's. The query-level boost stays unset when
        /// boostName is null, and falls back to 1 when the helper has no value for that name.
        /// </summary>
        public SearchQuery MakeMultimatchQuery(
            Type entityType,
            string query,
            string analyzer,
            SearchOperator operation,
            SearchTextQueryType type,
            List<string> fieldsWithBoost,
            List<string> fieldsWithoutBoost,
            bool allMatch,
            int? slop = null,
            string boostName = null)
        {
            List<Field> queryBoostFields = (fieldsWithBoost ?? new List<string>()).Select(o => new Field(o.ToCamelCase())).ToList();

            AddFieldBoostValues(entityType.Name, queryBoostFields);

            List<Field> queryFields = (fieldsWithoutBoost ?? new List<string>()).Select(o => new Field(o.ToCamelCase())).ToList();

            // Only the lowercase analyzer setting selects the first analyzer name; any other
            // value, including null, uses the second.
            string queryAnalyzer = analyzer == SearchAnalyzerTypes.LowercaseAnalyzer ? "braretiaLowercaseAnalyzer" : "braretiaQueryAnalyzer";

            ElasticsearchSearchQuery searchQuery = new ElasticsearchSearchQuery();

            searchQuery.QueryContainer = new MultiMatchQuery
            {
                Query = query,
                Analyzer = queryAnalyzer,
                Operator = (Operator)operation,
                Fields = queryBoostFields.Concat(queryFields).ToArray(),
                Type = (TextQueryType)type,
                MinimumShouldMatch = allMatch ? "100%" : MinumumMustMatch,
                Boost = boostName == null ? (double?)null : (BoostHelper.GetBoostValue(entityType.Name, boostName) ?? 1f),
                Lenient = true,
                Slop = slop,
            };

            return searchQuery;
        }

        /// <summary>
        /// Term queries are not analyzed, so the value must match the indexed term exactly. The
        /// field name is camel-cased first.
        /// </summary>
        public SearchQuery MakeTermQuery(string field, object value, bool not = false, string fieldType = "String")
        {
            ElasticsearchSearchQuery searchQuery = new ElasticsearchSearchQuery();
            searchQuery.QueryContainer = new TermQuery {Field = new Field(field.ToCamelCase()), Value = value};
            searchQuery.QueryContainer = not ? !searchQuery.QueryContainer : searchQuery.QueryContainer;
            return searchQuery;
        }

        /// <summary>
        /// Matches documents whose camel-cased field holds any one of the terms exactly; not wraps
        /// the query in must_not.
        /// </summary>
        public SearchQuery MakeTermsQuery(string field, IEnumerable<object> terms, Operation operation = Operation.Or, bool not = false, string fieldType = "String")
        {
            ElasticsearchSearchQuery searchQuery = new ElasticsearchSearchQuery();
            searchQuery.QueryContainer = new TermsQuery {Field = new Field(field.ToCamelCase()), Terms = terms};
            searchQuery.QueryContainer = not ? !searchQuery.QueryContainer : searchQuery.QueryContainer;
            return searchQuery;
        }
        
        /// <summary>
        /// Phrase prefix treats the last term as a prefix, so the input "data ba" can match
        /// "database backup". Slop 100 lets the words sit up to 100 positions apart.
        /// </summary>
        public SearchQuery MakeMultimatchPrefixQuery(Type entityType, string query, List<string> fields)
        {
            List<Field> queryFields = fields.Select(o => new Field(o)).ToList();

            AddFieldBoostValues(entityType.Name, queryFields);

            ElasticsearchSearchQuery searchQuery = new ElasticsearchSearchQuery();
            searchQuery.QueryContainer = new MultiMatchQuery
            {
                Query = query,
                Operator = Operator.Or,
                Fields = queryFields.ToArray(),
                MinimumShouldMatch = MinumumMustMatch,
                Type = TextQueryType.PhrasePrefix,
                Boost = BoostHelper.GetBoostValue(entityType.Name, "Query_Prefix"),
                Lenient = true,
                Slop = 100
            };
            return searchQuery;
        }
        
        public SearchQuery MakeMultiMatchFuzzyQuery(Type entityType, string query, List<string> fields)
        {
            List<Field> queryFields = fields.Select(o => new Field(o)).ToList();

            AddFieldBoostValues(entityType.Name, queryFields);

            // The edit distance comes from settings as a fixed count. The number of leading
            // characters that must match exactly is clamped to 1..10: a setting of 0 becomes 1 and
            // 12 becomes 10, so the first character always has to match.
            int prefixLength = FuzzySearchSettings.PrefixLength;

            if (prefixLength < 1)
                prefixLength = 1;
            if (prefixLength > 10)
                prefixLength = 10;

            ElasticsearchSearchQuery searchQuery = new ElasticsearchSearchQuery();
            searchQuery.QueryContainer = new MultiMatchQuery
            {
                Query = query,
                Operator = Operator.Or,
                MinimumShouldMatch = MinumumMustMatch,
                Fields = queryFields.ToArray(),
                Fuzziness = Fuzziness.EditDistance(FuzzySearchSettings.MaxEdits),
                PrefixLength = prefixLength,
                Boost = BoostHelper.GetBoostValue(entityType.Name, "Query_Fuzzy"),
                Lenient = true
            };
            return searchQuery;
        }
        
        /// <summary>
        /// Builds an exact phrase query: all terms, in order and adjacent (slop 0). It returns null
        /// when the configured phrase boost is below 1, so callers must handle null. A missing
        /// boost compares false against 1 in C#, so the query is still built, with no boost.
        /// </summary>
        public SearchQuery MakeMultiMatchPhraseQuery(Type entityType, string query, List<string> fields)
        {
            float? phraseBoost = BoostHelper.GetBoostValue(entityType.Name, "Query_Phrase");

              if (phraseBoost < 1)    // no need to phrase match if boost is less than 1 - just a waste of time

              {
                  return null;
              }
 
            List<Field> queryFields = fields.Select(o => new Field(o)).ToList();

            AddFieldBoostValues(entityType.Name, queryFields);

            ElasticsearchSearchQuery searchQuery = new ElasticsearchSearchQuery();
            searchQuery.QueryContainer = new MultiMatchQuery
            {
                Query = query,
                Operator = Operator.And,
                Fields = queryFields.ToArray(),
                Type = TextQueryType.Phrase,
                Boost = phraseBoost,
                Lenient = true,
                Slop = 0
            };
            return searchQuery;
        }

      

        /// <summary>
        /// Builds an Elasticsearch minimum_should_match combination "count&lt;percent%": with at
        /// most count terms, all must match; with more, the percentage applies. Count is clamped to
        /// -10..10 and percent to -100..100, so count 15 and percent 80 give "10&lt;80%". Negative
        /// values take Elasticsearch's meaning of terms that may be missing.
        /// </summary>
        public virtual string MinumumMustMatch
        {
            get
            {
                int matchCount = PartialMatchingSettings.MinimumMatchCount;
                if (matchCount < -10)
                    matchCount = -10;
                if (matchCount > 10)
                    matchCount = 10;


                int matchPercent = PartialMatchingSettings.MinimumMatchPercent;
                if (matchPercent > 100)
                    matchPercent = 100;
                if (matchPercent < -100)
                    matchPercent = -100;


                return $"{matchCount}<{matchPercent}%";

            }
        }
        #region MakeQueryHelpers

        /// <summary>
        /// Each query is cast to ElasticsearchSearchQuery, so any other SearchQuery throws. And
        /// puts all clauses in must; any other operation puts them in should, where at least one
        /// must match because the bool has no other clauses. With not, the whole bool is wrapped in
        /// must_not.
        /// </summary>
        protected SearchQuery CombineQueries(List<SearchQuery> queries, Operation operation, bool not = false)
        {
            ElasticsearchSearchQuery searchQuery = new ElasticsearchSearchQuery();
            BoolQuery boolQuery = new BoolQuery();
            if (operation == Operation.And)
                boolQuery.Must = queries.Select(o => (ElasticsearchSearchQuery)o).Select(q => q.QueryContainer).ToList();
            else
                boolQuery.Should = queries.Select(o => (ElasticsearchSearchQuery)o).Select(q => q.QueryContainer).ToList();

            searchQuery.QueryContainer = not ? !boolQuery : boolQuery;
            return searchQuery;
        }

        /// <summary>
        /// Sets each field's boost in place from the helper, keyed by prefix plus field name. A
        /// field ending in WithoutSpecialCharacters with no boost of its own borrows the base
        /// field's, so "titleWithoutSpecialCharacters" looks up prefix + "title". A field with no
        /// boost found keeps a null boost.
        /// </summary>
        protected void AddFieldBoostValues(string entityType, List<Field> fields)
        {
            string fieldPrefix = BoostHelper.GetFieldPrefix();
            foreach (Field field in fields)
            {
                float? boost = BoostHelper.GetBoostValue(entityType, fieldPrefix + field.Name);

                if (boost == null && field.Name.EndsWith("WithoutSpecialCharacters"))
                {
                    boost = BoostHelper.GetBoostValue(entityType, fieldPrefix + field.Name.Substring(0, field.Name.Length - "WithoutSpecialCharacters".Length));
                }

                field.Boost = boost == null ? (double?)null : boost.Value;
            }
        }

        #endregion
    }
}
