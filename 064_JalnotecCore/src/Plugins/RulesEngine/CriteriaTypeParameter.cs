/*
 * Settable description of one criteria type parameter, used as the values of
 * ParameterDescriptions. It carries display text, value-type and lookup flags, optional allowed
 * values, and the operators offered, each with its own tooltip.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.EnumTypes;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    using Jalnotec.Core.Services;

    public class CriteriaTypeParameter
    {
        public ICollection<EnumModel> PossibleValues { get; set; }

        public string Label { get; set; }

        public bool LookupField { get; set; }

        public string ToolTip { get; set; }

        public string ValueType { get; set; }

        public ICollection<RuleClauseComparisonOperator> AvailableComparisonOperators { get; set; }

        public Dictionary<RuleClauseComparisonOperator, string> ComparisonOperatorTooltips { get; set; }
    }
}
