/*
 * Describes one rule criteria type. It gives a display name, the comparison operators it permits,
 * and its parameter descriptions. Flags say which RuleClause fields it requires and whether the
 * criteria object is a list.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    public interface ICriteriaType : IDependency, IExtension
    {
        string DisplayName { get; }

        IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators { get; }

        Dictionary<string, CriteriaTypeParameter> ParameterDescriptions { get; }

        string LookupObject { get; }

        string CriteriaObject { get; }

        bool RequiresCriteriaObject { get; }

        bool RequiresCriteriaProperty { get; }

        bool RequiresCriteriaValue { get; }

        string CriteriaValueLabel { get; }

        bool RequiresValueType { get; }

        bool RequiresGeocode { get; }

        bool IsCriteriaObjectList { get; }

        /// <summary>
        /// The argument is optional and defaults to null, so callers with nothing extra can
        /// validate a clause alone.
        /// </summary>
        bool Validate(RuleClause ruleClause, object argument = null);
    }
}
