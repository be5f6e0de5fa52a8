/*
 * Base for rule criteria types: subclasses supply the display metadata and Validate, and can reuse
 * helpers that compare strings trimmed and lower-cased, match wildcard patterns through a regex,
 * or look a value up in a clause's value list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.EnumTypes;

namespace Jalnotec.Plugins.RulesEngine
{
    public abstract class CriteriaTypeBase : ICriteriaType
    {
        /// <summary>
        /// Maps each comparison operator to a name string; In maps to lower-case "in", unlike the
        /// others.
        /// </summary>
        protected Dictionary<RuleClauseComparisonOperator, string> ExpressionOperatorMappings = new Dictionary<RuleClauseComparisonOperator, string>
        {
            {RuleClauseComparisonOperator.Equal, "Equal"},
            {RuleClauseComparisonOperator.NotEqual, "NotEqual"},
            {RuleClauseComparisonOperator.GreaterThan, "GreaterThan"},
            {RuleClauseComparisonOperator.GreaterThanOrEqual, "GreaterThanOrEqual"},
            {RuleClauseComparisonOperator.LessThan, "LessThan"},
            {RuleClauseComparisonOperator.LessThanOrEqual, "LessThanOrEqual"},
            {RuleClauseComparisonOperator.Matches, "Matches"},
            {RuleClauseComparisonOperator.Range, "Range"},
            {RuleClauseComparisonOperator.In, "in"},
        };

        public abstract string DisplayName { get; }

        public abstract bool RequiresCriteriaObject { get; }
        public abstract bool RequiresCriteriaProperty { get; }
        public abstract bool RequiresCriteriaValue { get; }
        public abstract string CriteriaValueLabel { get; }
        public abstract bool RequiresValueType { get; }
        public abstract bool RequiresGeocode { get; }

        /// <summary>
        /// Each subclass decides whether the argument satisfies the given clause.
        /// </summary>
        public abstract bool Validate(
            RuleClause ruleClause,
            object argument);

        /// <summary>
        /// Escapes the pattern, then turns escaped * into .* and ? into ., anchored at both ends;
        /// for example "ab*" becomes ^ab.*$, which matches "abc" but not "xabc".
        /// </summary>
        protected virtual string WildcardToRegex(string pattern)
            => "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";

        protected virtual bool ListContainsValue(RuleClause ruleClause, string value)
        {
            // Entries and the value are both trimmed and lower-cased, so " Red " in the list
            // matches "red".
            List<string> list = ruleClause.ValueList.Select(v => v.Data.Trim().ToLower()).ToList();
            return list.Contains(value.ToLower().Trim());
        }

        /// <summary>
        /// Both sides are trimmed and lower-cased before conversion and matching, so wildcard
        /// matching ignores case and surrounding spaces.
        /// </summary>
        protected virtual bool WildCardIsMatch(string propertyValue, string simpleValue)
            => Regex.IsMatch(propertyValue.Trim().ToLower(), this.WildcardToRegex(simpleValue.Trim().ToLower()));

        /// <summary>
        /// Compares trimmed, lower-cased copies; ToLower follows the current culture.
        /// </summary>
        protected virtual bool StringIsEqual(string propertyValue, string simpleValue)
            => propertyValue.Trim().ToLower() == simpleValue.Trim().ToLower();
    }
}
