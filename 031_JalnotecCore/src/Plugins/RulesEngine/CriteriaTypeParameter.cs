/*
 * Describes one parameter of a criteria type: label, tooltip, value type, whether it is a lookup
 * field, its possible values and the comparison operators it allows.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.RulesEngine
{
	public class CriteriaTypeParameter
	{
		public ICollection<EnumModel> PossibleValues { get; set; }

		public string Label { get; set; }

		public bool LookupField { get; set; }

		public string ToolTip { get; set; }

		public string ValueType { get; set; }

		public ICollection<RuleClauseComparisonOperator> AvailableComparisonOperators { get; set; }
	}
}
