/*
 * Declares helpers that build NEST query objects, covering field, multi-value, exists, boolean,
 * nested, match-all, range, fuzzy, multi-match, term and terms queries, so callers can compose
 * searches without writing NEST descriptors by hand. Most helpers return QueryContainer, which
 * callers can combine further; the term helpers return the concrete TermQuery and TermsQuery types
 * instead.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Enums;
using Nest;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Elasticsearch
{
    public interface IElasticsearchQueryBuilder : IDependency
    {
        /// <summary>
        /// With the defaults, match is FieldMatch.Contains, not is false and boost is left null, so
        /// a call with only field and value builds a non-negated Contains match with no boost
        /// given.
        /// </summary>
        QueryContainer MakeFieldQuery(string field, string value, FieldMatch match = FieldMatch.Contains, bool not = false, float? boost = null);

        QueryContainer MakeFieldMultivalueQuery<T>(string field, IEnumerable<string> values, bool not = false)
            where T : class;

        QueryContainer MakeBooleanQuery(List<QueryContainer> queries, Operation operation);

        QueryContainer MakeFieldExistsQuery<T>(string field)
            where T : class;

        /// <summary>
        /// The nested variants take the path of the nested object and apply the inner queries,
        /// query or exists check under that path.
        /// </summary>
        QueryContainer MakeNestedBooleanQuery<T>(string nestedPath, List<QueryContainer> queries, Operation operation)
            where T : class;

        QueryContainer MakeNestedQuery<T>(string nestedPath, QueryContainer query)
            where T : class;

        QueryContainer MakeNestedFieldExistsQuery<T>(string nestedPath, string nestedFieldPath)
            where T : class;

        QueryContainer MakeBooleanNotQuery(List<QueryContainer> queries, Operation operation);

        QueryContainer MakeAllDocumentQuery();

        QueryContainer MakeAllDocumentQuery<T>()
            where T : class;

        QueryContainer MakeNumericRangeQuery<T>(string field, decimal? min, decimal? max)
            where T : class;

        QueryContainer MakeFuzzyQuery(string field, string value, decimal minimumSimilarity, int prefixLength, float? boost);

        /// <summary>
        /// There are two overloads. This one takes a single field list plus optional allMatch and
        /// boostName. The next one also exposes the analyzer, operator, query type, separate
        /// boosted and unboosted field lists, and slop.
        /// </summary>
        QueryContainer MakeMultimatchQuery(
            Type entityType,
            string query,
            List<string> fields,
            bool allMatch = false,
            string boostName = null);

        QueryContainer MakeMultimatchQuery(
            Type entityType,
            string query,
            string analyzer,
            Operator op,
            TextQueryType type,
            List<string> fieldsWithBoost,
            List<string> fieldsWithoutBoost,
            bool allMatch,
            int? slop = null,
            string boostName = null);

        TermQuery MakeTermQuery(string fieldName, object value);

        TermsQuery MakeTermsQuery(string fieldName, IEnumerable<object> terms);

        QueryContainer MakeMultimatchPrefixQuery(
                        Type entityType,
            string query,
            List<string> fields);

        QueryContainer MakeMultiMatchFuzzyQuery(Type entityType,
            string query,
            List<string> fields);

        QueryContainer MakeMultiMatchPhraseQuery(
            Type entityType,
            string query,
            List<string> fields);

        string MinumumMustMatch { get; }
    }
}
