/*
 * Describes a rule criteria type: flags saying which clause parts it needs, a label for its value,
 * and Validate, which checks an argument against a rule clause.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.RulesEngine
{
    public interface ICriteriaType : IDependency
    {
        string DisplayName { get; }

        bool RequiresCriteriaObject { get; }

        bool RequiresCriteriaProperty { get; }

        bool RequiresCriteriaValue { get; }

        string CriteriaValueLabel { get; }

        bool RequiresValueType { get; }

        bool RequiresGeocode { get; }

        bool Validate(RuleClause ruleClause, object argument);
    }
}
