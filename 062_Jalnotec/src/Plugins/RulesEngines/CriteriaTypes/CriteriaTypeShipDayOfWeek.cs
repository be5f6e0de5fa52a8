/*
 * Matches a customer order's requested ship date against a day of the week chosen in a rule
 * clause, with equal and not-equal comparisons. ParameterDescriptions offers both operators and
 * the seven DayOfWeek names to the editor. Validate checks the argument type, parses the stored
 * day name and then applies the operator, which is held as its enum name string.
 */
namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Plugins.RulesEngine;
	using Jalnotec.Core.Services;
	using Jalnotec.Data.Entities;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Interfaces.EnumTypes;

	[DependencyName("ShipDayOfWeek")]
	public class CriteriaTypeShipDayOfWeek : CriteriaTypeBase
	{
		#region Constructors

		public CriteriaTypeShipDayOfWeek(IEnumModelProvider enumModelProvider)
		{
			this.EnumModelProvider = enumModelProvider;
		}

		#endregion

		#region Dependencies

		protected readonly IEnumModelProvider EnumModelProvider;

		#endregion

		#region Properties

		/// <summary>
		/// Validate accepts only CustomerOrder arguments, which matches this object name.
		/// </summary>
		public override string CriteriaObject
		{
			get { return "CustomerOrder"; }
		}

		public override string DisplayName
		{
			get { return "Ship Day Of Week"; }
		}

		public override bool RequiresCriteriaObject
		{
			get { return false; }
		}

		public override bool RequiresCriteriaProperty
		{
			get { return false; }
		}

		public override bool RequiresCriteriaValue
		{
			get { return false; }
		}

		public override string CriteriaValueLabel
		{
			get { return string.Empty; }
		}

		public override bool RequiresValueType
		{
			get { return false; }
		}

		public override bool RequiresGeocode
		{
			get { return false; }
		}

		public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators
		{
			get
			{
				return new List<RuleClauseComparisonOperator>
				{
					RuleClauseComparisonOperator.Equal,
					RuleClauseComparisonOperator.NotEqual
				};
			}
		}

		public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions
		{
			get
			{
				return new Dictionary<string, CriteriaTypeParameter>
				{
					{
						"ComparisonOperator", new CriteriaTypeParameter
						{
							Label = "Select Based On",
							PossibleValues = this.ValidRuleClauseComparisonOperators.Select(
									x => new EnumModel { Value = x.ToString(), Label = this.EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x) }).ToArray(),
						}
					},
					{
						"SimpleValue", new CriteriaTypeParameter
						{
							Label = "Day of Week",
							PossibleValues = Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().Select(x=> new EnumModel(){Value=x.ToString()}).ToArray(),
						}
					},
					
				};
			}
		}

		#endregion

		#region Public Methods

		public override bool Validate(RuleClause ruleClause, object argument)
		{
			#region Parameters

			// This also throws for a null argument, because the is test is false for null.
			if (!(argument is CustomerOrder))
			{
				throw new ArgumentException("argument must be of type CustomerOrder");
			}

			// This is null when the order has no requested ship date.
			DayOfWeek? currentDay = ((CustomerOrder)argument).RequestedShipDate?.DayOfWeek;
			DayOfWeek givenDay;
			
			// Enum.IsDefined with a string matches member names only, case-sensitively. "Monday"
			// passes, but "monday" or "1" throws here.
			if (ruleClause.SimpleValue.IsBlank() || !Enum.IsDefined(typeof(DayOfWeek), ruleClause.SimpleValue))
			{
				throw new ArgumentException("SimpleValue must be string (DayOfWeek), it was " + ruleClause.SimpleValue);
			}

			givenDay = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), ruleClause.SimpleValue);

			#endregion

			#region Validation Process

			// The operator is stored as the member name, so it is compared with each member's
			// ToString. Any other value throws below.
			if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equal.ToString())
			{
				// Comparing a day with a null currentDay yields false, so an order without a
				// requested ship date never equals any day.
				return givenDay == currentDay;
			}
			else if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEqual.ToString())
			{
				// With Friday given, a Tuesday ship date gives true, a missing date gives true and
				// a Friday gives false.
				return !currentDay.HasValue || givenDay != currentDay;
			}
			else
			{
				throw new ArgumentException("ComparisonOperator is not valid, it was " + ruleClause.ComparisonOperator);
			}

			#endregion
		}
		#endregion
	}
}
