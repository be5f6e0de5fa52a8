/*
 * Rule criterion that reads a named custom property from a provider argument and compares its text
 * to the clause. The comparison operator picks a list, wildcard, equality or inequality test.
 */
using System;
using JalnoTec.Model;
using JalnoTec.Model.Attributes.Dependency;
using JalnoTec.Model.EnumTypes;
using JalnoTec.Model.Interfaces;
using Jalnotec.Plugins.RulesEngine;

namespace Jalnotec.Core.Plugins.CriteriaTypes
{
	[DependencyName("CustomProperty")]
	public class CriteriaTypeCustomProperty : CriteriaTypeBase
	{
		public override string DisplayName => "CustomProperty";

		public override bool RequiresCriteriaObject => true;

		public override bool RequiresCriteriaProperty => true;

		public override bool RequiresCriteriaValue => true;

		public override string CriteriaValueLabel => "Custom Property Name";

		public override bool RequiresValueType => true;

		public override bool RequiresGeocode => false;

		public override bool Validate(RuleClause ruleClause, object argument)
		{
			// A null argument fails the clause, while a non-null argument of any other type
			// throws.
			if (argument == null)
				return false;

			if (!(argument is ICustomPropertyProvider))
			{
				throw new ArgumentException($"Requires argument of interface ICustomPropertyProvider");
			}

			var argProvider = argument as ICustomPropertyProvider;
			// CriteriaValue names the property, and a null result becomes an empty string so every
			// comparison below gets a non-null value.
			var property = argProvider.GetProperty(ruleClause.CriteriaValue, "") ?? string.Empty;

			var simpleValue = ruleClause.SimpleValue;

			switch (ruleClause.ComparisonOperator)
			{
				case RuleClauseComparisonOperator.IsOneOf:

					return ListContainsValue(ruleClause, property);

				case RuleClauseComparisonOperator.Matches:

					return WildCardIsMatch(property, simpleValue);

				case RuleClauseComparisonOperator.Is:

					return StringIsEqual(property, simpleValue);

				// Between and any unlisted operator share the not-equal branch, so they pass when
				// the property differs from SimpleValue.
				case RuleClauseComparisonOperator.Between:
				default:

					return !StringIsEqual(property, simpleValue);
			}
		}
	}
}
