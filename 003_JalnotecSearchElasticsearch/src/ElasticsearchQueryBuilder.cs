/*
 * Builds NEST query objects for Elasticsearch searches: single-field match, prefix, wildcard, term
 * and range queries, boolean and nested combinations, and multi-match queries over several fields.
 * The multi-match builders first turn field names into `Field` objects, then `AddFieldBoostValues`
 * gives each one a per-field boost looked up through `BoostHelper`. Each query type then takes its
 * own overall boost from a named entry such as "Query_Fuzzy". Partial-matching settings feed the
 * shared `MinumumMustMatch` string, and fuzzy settings supply edit distance and prefix length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.SystemSettings;
using Nest;
using Jalnotec.Search.Shared.Boosting;

namespace Jalnotec.Search.Elasticsearch
{
	public class ElasticsearchQueryBuilder : IElasticsearchQueryBuilder, IDependency
	{
		protected readonly IBoostHelper BoostHelper;
		protected readonly PartialMatchingSettings PartialMatchingSettings;
		protected readonly FuzzySearchSettings FuzzySearchSettings;

		public ElasticsearchQueryBuilder(IBoostHelper boostHelper, PartialMatchingSettings partialMatchingSettings, FuzzySearchSettings fuzzySearchSettings)
		{
			BoostHelper = boostHelper;
			PartialMatchingSettings = partialMatchingSettings;
			FuzzySearchSettings = fuzzySearchSettings;
		}

		public QueryContainer MakeFieldQuery(string field, string value, Jalnotec.Core.Plugins.Search.Enums.FieldMatch match = FieldMatch.Standard, bool not = false, float? boost = null)
		{
			QueryContainer result;

			if (match == FieldMatch.StartsWith)
			{
				result = new PrefixQuery { Field = field, Boost = boost, Value = value };
			}
			else
			{
				result = new MatchQuery { Field = field, Boost = boost, Query = value };
			}

			// Negating with `!` wraps the query so that matching documents are excluded rather
			// than required.
			return not ? !result : result;
		}

		public QueryContainer MakeFieldQuery<T>(string field, string value, Core.Plugins.Search.Enums.FieldMatch match = FieldMatch.Standard, bool not = false) where T : class
		{
			// For `StartsWith` the value gets a trailing `*`, so "abc" becomes the wildcard
			// "abc*". Any other match mode becomes an exact term query, which does not analyse the
			// value.
			var result = match == FieldMatch.StartsWith ? Query<T>.Wildcard(o => o.Field(field).Value(value + "*")) : Query<T>.Term(field, value);

			if (not)
			{
				result = !result;
			}

			return result;
		}

		public QueryContainer MakeFieldMultivalueQuery<T>(string field, IEnumerable<string> values, bool not = false) where T : class
		{
			var orResult = Query<T>.Terms(o => o.Field(field).Terms(values));

			return not ? !orResult : orResult;
		}

		public QueryContainer MakeBooleanQuery(List<QueryContainer> queries, Operation operation)
		{
			// A single query is returned as is, without a wrapping bool query. An empty list still
			// goes to `CombineQueries` and yields a bool query with no clauses.
			return queries.Count == 1 ? queries.First() : CombineQueries(queries, operation);
		}

		public QueryContainer MakeFieldExistsQuery<T>(string field) where T : class
		{
			return Query<T>.Exists(y => y.Field(field));
		}

		public QueryContainer MakeNestedBooleanQuery<T>(string nestedPath, List<QueryContainer> queries, Operation operation) where T : class
		{
			// The combined inner query is built only when NEST calls the selector, and it runs
			// against the nested documents at `nestedPath`.
			return Query<T>.Nested(o => o.Path(nestedPath).Query(l => MakeBooleanQuery(queries, operation)));
		}

		public QueryContainer MakeNestedQuery<T>(string nestedPath, QueryContainer query) where T : class
		{
			return Query<T>.Nested(o => o.Path(nestedPath).Query(l => query));
		}

		public QueryContainer MakeNestedFieldExistsQuery<T>(string nestedPath, string nestedFieldPath) where T : class
		{
			return Query<T>.Nested(o => o.Path(nestedPath).Query(x => Query<T>.Exists(y => y.Field(nestedFieldPath))));
		}

		public QueryContainer MakeBooleanNotQuery(List<QueryContainer> queries, Operation operation)
		{
			// The single query, or the combined bool query, is negated as a whole.
			return queries.Count == 1 ? !queries.First() : !CombineQueries(queries, operation);
		}

		public QueryContainer MakeAllDocumentQuery()
		{
			return new MatchAllQuery();
		}

		public QueryContainer MakeAllDocumentQuery<T>() where T : class
		{
			return Query<T>.MatchAll();
		}

		/// <summary>
		/// Bounds are inclusive and are cast to double. When both are null the method returns null,
		/// so callers must handle a missing query.
		/// </summary>
		public QueryContainer MakeNumericRangeQuery<T>(string field, decimal? min, decimal? max) where T : class
		{
			if (min != null && max != null)
			{
				return Query<T>.Range(r => r.Field(field).LessThanOrEquals((double)max).GreaterThanOrEquals((double)min));
			}

			if (min != null)
			{
				return Query<T>.Range(r => r.Field(field).GreaterThanOrEquals((double)min));
			}

			if (max != null)
			{
				return Query<T>.Range(r => r.Field(field).LessThanOrEquals((double)max));
			}

			return null;
		}

		/// <summary>
		/// `minimumSimilarity` becomes a fuzziness ratio, and a null boost falls back to 1. The
		/// field name is also used as the query's name.
		/// </summary>
		public QueryContainer MakeFuzzyQuery(string field, string value, decimal minimumSimilarity, int prefixLength, float? boost)
		{
			return new FuzzyQuery {
				Fuzziness = Fuzziness.Ratio((double)minimumSimilarity),
				PrefixLength = prefixLength,
				Boost = boost ?? 1,
				Name = field,
				Field = field,
				Value = value
			};
		}

		public QueryContainer MakeMultimatchQuery(Type entityType, string query, List<string> fields, bool allMatch = false, string boostName = null)
		{
			var boostedField = fields.Select(o => new Field(o)).ToList();
			// Gives each field the boost looked up for this entity type, which may be null.
			AddFieldBoostValues(entityType.Name, boostedField);

			return new MultiMatchQuery
			{
				Query = query,
				Operator = Operator.Or,
				Fields = boostedField.ToArray(),
				Type = TextQueryType.CrossFields,
				MinimumShouldMatch = allMatch ? "100%" : MinumumMustMatch,
				Boost = BoostHelper.GetBoostValue(entityType.Name, boostName ?? "Query_Word"),
				Lenient = true
			};
		}

		/// <summary>
		/// Null field lists count as empty. Only `fieldsWithBoost` get per-field boosts, and both
		/// lists are merged into one field array. The overall boost stays null when `boostName` is
		/// null. Otherwise it is the looked-up value, or 1 when none is found.
		/// </summary>
		public QueryContainer MakeMultimatchQuery(Type entityType, string query, string analyzer, Operator op, TextQueryType type, List<string> fieldsWithBoost, List<string> fieldsWithoutBoost, bool allMatch, int? slop = null, string boostName = null)
		{
			var boostedField = (fieldsWithBoost ?? new List<string>()).Select(o => new Field(o.ToCamelCase())).ToList();
			AddFieldBoostValues(entityType.Name, boostedField);
			var field = (fieldsWithoutBoost ?? new List<string>()).Select(o => new Field(o.ToCamelCase())).ToList();

			return new MultiMatchQuery
			{
				Query = query,
				Analyzer = analyzer ?? "braretiaQueryAnalyzer",
				Operator = op,
				Fields = boostedField.Concat(field).ToArray(),
				Type = type,
				MinimumShouldMatch = allMatch ? "100%" : MinumumMustMatch,
				Slop = slop,
				Boost = boostName == null ? (float?)null : (BoostHelper.GetBoostValue(entityType.Name, boostName) ?? 1),
				Lenient = true
			};
		}

		public TermQuery MakeTermQuery(string fieldName, object value)
		{
			return new TermQuery { Field = new Field(fieldName.ToCamelCase()), Value = value };
		}

		public TermsQuery MakeTermsQuery(string fieldName, IEnumerable<object> terms)
		{
			return new TermsQuery { Field = new Field(fieldName.ToCamelCase()), Terms = terms };
		}

		public QueryContainer MakeMultimatchPrefixQuery(Type entityType, string query, List<string> fields)
		{
			var boostedField = fields.Select(o => new Field(o)).ToList();
			AddFieldBoostValues(entityType.Name, boostedField);
			return new MultiMatchQuery
			{
				Query = query,
				Operator = Operator.Or,
				Fields = boostedField.ToArray(),
				MinimumShouldMatch = MinumumMustMatch,
				Type = TextQueryType.PhrasePrefix,
				Slop = 100,
				Boost = BoostHelper.GetBoostValue(entityType.Name, "Query_Prefix"),
				Lenient = true
			};
		}

		/// <summary>
		/// Fuzzy edits come from `FuzzySearchSettings.MaxEdits`, and the number of leading
		/// characters that must match exactly comes from the prefix-length setting.
		/// </summary>
		public QueryContainer MakeMultiMatchFuzzyQuery(Type entityType, string query, List<string> fields)
		{
			var boostedField = fields.Select(o => new Field(o)).ToList();
			AddFieldBoostValues(entityType.Name, boostedField);

			var prefixLength = FuzzySearchSettings.PrefixLength;

			// The prefix length is kept within 1 to 10, so a setting of 0 becomes 1 and 15 becomes
			// 10.
			if (prefixLength < 1)
			{
				prefixLength = 1;
			}

			if (prefixLength > 10)
			{
				prefixLength = 10;
			}

			return new MultiMatchQuery
			{
				Query = query,
				Operator = Operator.Or,
				MinimumShouldMatch = MinumumMustMatch,
				Fields = boostedField.ToArray(),
				Fuzziness = Fuzziness.EditDistance(FuzzySearchSettings.MaxEdits),
				PrefixLength = prefixLength,
				Boost = BoostHelper.GetBoostValue(entityType.Name, "Query_Fuzzy"),
				Lenient = true
			};
		}

		public QueryContainer MakeMultiMatchPhraseQuery(Type entityType, string query, List<string> fields)
		{
			var phraseBoostValue = BoostHelper.GetBoostValue(entityType.Name, "Query_Phrase");
			// A null boost compares as false, so the phrase query is still built, with a null
			// boost.
			if (phraseBoostValue < 1)
			{
				//phrase boosting is disabled for this boostset, return null so no phrase query is applied
				return null;
			}
			var boostedField = fields.Select(o => new Field(o)).ToList();
			AddFieldBoostValues(entityType.Name, boostedField);

			return new MultiMatchQuery
			{
				Query = query,
				Operator = Operator.And,
				Fields = boostedField.ToArray(),
				Type = TextQueryType.Phrase,
				Slop = 0,
				Boost = phraseBoostValue,
				Lenient = true
			};
		}

		#region protected methods

		/// <summary>
		/// Clamps the count to -10..10 and the percent to -100..100, then forms Elasticsearch's
		/// "count&lt;percent%" syntax. For example, count 3 and percent 75 give "3&lt;75%": with up
		/// to three optional clauses all must match, and above that 75% must. A count of 20 is
		/// clamped to 10.
		/// </summary>
		public virtual string MinumumMustMatch => $"{Math.Min(Math.Max(PartialMatchingSettings.MinimumMatchCount, -10), 10)}<{Math.Max(Math.Min(PartialMatchingSettings.MinimumMatchPercent, 100), -100)}%";

		/// <summary>
		/// `And` puts every query in `Must`. Any other operation puts them in `Should`, so at least
		/// one of them has to match.
		/// </summary>
		protected QueryContainer CombineQueries(List<QueryContainer> queries, Operation operation)
		{
			var boolQuery = new BoolQuery();

			if (operation == Operation.And)
			{
				boolQuery.Must = queries;
			}
			else
			{
				boolQuery.Should = queries;
			}

			return boolQuery;
		}

		/// <summary>
		/// Each field's boost is looked up under the helper's prefix plus the field name. Fields
		/// ending in "WithoutSpecialCharacters" fall back to the name without that suffix, so
		/// "titleWithoutSpecialCharacters" uses the "title" entry.
		/// </summary>
		protected void AddFieldBoostValues(string entityType, List<Field> fields)
		{
			string prefix = BoostHelper.GetFieldPrefix();

			foreach (var field in fields)
			{
				var boostValue = BoostHelper.GetBoostValue(entityType, prefix + field.Name);
				if (boostValue == null && field.Name.EndsWith("WithoutSpecialCharacters"))
				{
					// Marketing has no way to handle the fact that the field name is changing so we need to lookup the old value and use that
					boostValue = BoostHelper.GetBoostValue(entityType, prefix + field.Name.Substring(0, field.Name.Length - "WithoutSpecialCharacters".Length));
				}

				// The boost is overwritten even when it is null, which leaves the field unboosted.
				field.Boost = boostValue;
			}
		}

		#endregion
	}
}
