/*
 * Holds one rendered clause of the search service's query syntax on top of the shared SearchQuery
 * model. The internal setters write Query or Keyword and return the same instance, which lets the
 * builder chain calls. The setters that take a value ignore a blank value and leave Query as it
 * was. Negation is stored separately and applied only by ToSearchQuery, so IsValid judges the bare
 * clause.
 */
namespace Jalnotec.Search.Hawksearch.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Search.Shared;

    public class HawksearchSearchQuery : SearchQuery
    {
        /// <summary>
        /// Read only by ToSearchQuery; it is set through IsNot and stays false otherwise.
        /// </summary>
        private bool isNot = false;

        /// <summary>
        /// "()" is what a joined group with no clauses renders as, so such a group counts as empty.
        /// </summary>
        public bool IsValid()
        {
            return !String.IsNullOrWhiteSpace(Query) && Query != "()";
        }

        internal HawksearchSearchQuery SetKeyword(string keyword)
        {
            Keyword = keyword;
            return this;
        }

        internal HawksearchSearchQuery SetQuery(string query)
        {
            Query = query;
            return this;
        }

        internal HawksearchSearchQuery SetFuzzy(string field, string value)
        {
            // Each value setter returns early on a blank value, so a blank input never overwrites
            // an earlier Query.
            if (value.IsBlank())
            {
                return this;
            }

            Query = $"{field.ToLowerInvariant()}.wildcard: \"{value}\"";
            return this;
        }

        internal HawksearchSearchQuery SetPrefix(string field, string value)
        {
            if (value.IsBlank())
            {
                return this;
            }

            // The value is escaped but not quoted, so hyphens and spaces must be escaped to keep
            // it one term.
            Query = $"{field.ToLowerInvariant()}.prefix: {EscapeValue(value)}";
            return this;
        }

        internal HawksearchSearchQuery SetMatchWithEscape(string field, string value)
        {
            if (value.IsBlank())
            {
                return this;
            }

            Query = $"{field.ToLowerInvariant()}.text: {EscapeValue(value)}";
            return this;
        }

        internal HawksearchSearchQuery SetMatch(string field, string value)
        {
            if (value.IsBlank())
            {
                return this;
            }

            // Asterisks are removed and double quotes backslash-escaped before quoting. Field
            // "Title" with value a"b* gives title.text: "a\"b".
            value = value.Replace("*", String.Empty).Replace("\\", "\\\\/").Replace("\"", "\\\"");
            Query = $"{field.ToLowerInvariant()}.text: \"{value}\"";
            return this;
        }

        internal HawksearchSearchQuery SetFieldValue(string field, string value)
        {
            if (value.IsBlank())
            {
                return this;
            }

            Query = $"{field.ToLowerInvariant()}.keyword: {EscapeValue(value)}";
            return this;
        }

        internal HawksearchSearchQuery SetNumericFieldValue(string field, string value)
        {
            if (value.IsBlank())
            {
                return this;
            }

            Query = $"{field.ToLowerInvariant()}: {value}";
            return this;
        }

        internal HawksearchSearchQuery SetBooleanFieldValue(string field, string value)
        {
            if (value.IsBlank())
            {
                return this;
            }

            // The value is lowercased, so "True" renders as true.
            Query = $"{field.ToLowerInvariant()}: {value.ToLower()}";
            return this;
        }

        internal HawksearchSearchQuery SetName(string name)
        {
            // A blank name keeps any earlier Name instead of clearing it.
            if (name.IsNotBlank())
            {
                Name = name;
            }

            return this;
        }

        internal HawksearchSearchQuery IsNot(bool not)
        {
            isNot = not;
            return this;
        }

        /// <summary>
        /// A negated clause is wrapped whole, for example (NOT color.text: "red"), so it joins
        /// safely with AND or OR.
        /// </summary>
        public string ToSearchQuery()
        {
            if (isNot)
            {
                return "(NOT " + Query + ")";
            }

            return Query;
        }

        internal HawksearchSearchQuery SetQueries(List<SearchQuery> queries)
        {
            Queries = queries;
            // Takes the first non-blank keyword among the children in list order, or null if none
            // has one.
            Keyword = queries.Select(a => a.Keyword).Where(a => a.IsNotBlank()).FirstOrDefault();
            return this;
        }

        /// <summary>
        /// Backslash-escapes hyphens and spaces. For example, AB-12 X becomes AB\-12\ X.
        /// </summary>
        private static string EscapeValue(string value)
        {
            return value.Replace("-", "\\-")
                .Replace(" ", "\\ ");
        }
    }
}
