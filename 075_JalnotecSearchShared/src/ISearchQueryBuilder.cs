/*
 * Declares builders that return SearchQuery objects: single-field, term and terms matches, numeric
 * ranges, fuzzy and multi-field text matches, function-score wrappers, boolean combinations,
 * nested-path queries and a match-all query. Larger queries are built by passing the results of
 * one call into another, for example a list of queries into MakeBooleanQuery or a single query
 * into MakeNestedQuery.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.Model;

namespace Jalnotec.Search.Shared
{
    public interface ISearchQueryBuilder
    {
		/// <summary>
		/// By default this makes a partial match on a String field with no negation and no boost;
		/// several other builders repeat the not flag and the String fieldType default.
		/// </summary>
		SearchQuery MakeFieldQuery(string field, string value, FieldMatch match = FieldMatch.Partial, bool not = false, float? boost = null, string fieldType = "String");
		SearchQuery MakeTermQuery(string field, object value, bool not = false, string fieldType = "String");
		SearchQuery MakeTermsQuery(string field, IEnumerable<object> terms, Operation operation = Operation.Or, bool not = false, string fieldType = "String");
		SearchQuery MakeFieldMultivalueQuery(string field, IEnumerable<string> values, bool not = false);
		SearchQuery MakeFunctionScoreQuery(SearchQuery searchQuery, List<ISearchScoreFunction> scoreFunctions, FunctionBoostMode boostMode);
		SearchQuery MakeBooleanQueryFilter(SearchQuery query);
		/// <summary>
		/// Queries are combined with And unless another operation is passed.
		/// </summary>
		SearchQuery MakeBooleanQuery(List<SearchQuery> queries, Operation operation = Operation.And);
		SearchQuery MakeNestedBooleanQuery(string nestedPath, List<SearchQuery> queries, Operation operation);
		SearchQuery MakeNestedQuery(string nestedPath, SearchQuery query);
		SearchQuery MakeNestedFieldExistsQuery(string nestedPath, string nestedFieldPath);
		SearchQuery MakeBooleanNotQuery(List<SearchQuery> queries, Operation operation);
		SearchQuery MakeAllDocumentQuery();
		SearchQuery MakeNumericRangeQuery(string field, decimal? min, decimal? max);
        SearchQuery MakeFuzzyQuery(string field, string value, decimal minimumSimilarity, int prefixLength, float? boost);
        SearchQuery MakeMultimatchQuery(Type entityType, string query, List<string> fields, bool allMatch = false, string boostName = null);
        /// <summary>
        /// This fuller overload splits fields into those with and without boost, and adds an
        /// analyzer, operator, query type and an optional slop.
        /// </summary>
        SearchQuery MakeMultimatchQuery(Type entityType, string query, string analyzer, SearchOperator operation, SearchTextQueryType type, List<string> fieldsWithBoost, List<string> fieldsWithoutBoost, bool allMatch = false, int? slop = null, string boostName = null);
        SearchQuery MakeMultimatchPrefixQuery(Type entityType, string query, List<string> fields);
        SearchQuery MakeMultiMatchFuzzyQuery(Type entityType, string query, List<string> fields);
        SearchQuery MakeMultiMatchPhraseQuery(Type entityType, string query, List<string> fields);
    }
}
