/*
 * Declares a rule criteria type that describes its settings and validates a rule clause against an
 * argument.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.EnumTypes;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    public interface ICriteriaType : IDependency
    {
        string DisplayName { get; }

        /// <summary>
        /// Lists the comparison operators allowed in clauses of this type.
        /// </summary>
        IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators { get; }

        Dictionary<string, CriteriaTypeParameter> ParameterDescriptions { get; }

        string LookupObject { get; }

        string CriteriaObject { get; }

        /// <summary>
        /// These Requires flags, together with CriteriaValueLabel, describe which clause fields the
        /// type needs.
        /// </summary>
        bool RequiresCriteriaObject { get; }

        bool RequiresCriteriaProperty { get; }

        bool RequiresCriteriaValue { get; }

        string CriteriaValueLabel { get; }

        bool RequiresValueType { get; }

        bool RequiresGeocode { get; }

        /// <summary>
        /// The argument is typed only as object.
        /// </summary>
        bool Validate(RuleClause ruleClause, object argument);
    }
}
