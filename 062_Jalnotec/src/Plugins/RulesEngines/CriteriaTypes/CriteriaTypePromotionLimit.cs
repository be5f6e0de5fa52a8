/*
 * Decides whether a promotion may still apply by counting the orders across all customers that
 * already carry it. Unlike the per-customer check, it needs no bill-to customer and does not
 * filter orders by customer. Validate resolves the promotion from the clause's rule manager and
 * queries orders through the unit of work taken at construction.
 */
namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlTypes;
	using System.Linq;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Interfaces.EnumTypes;
	using Jalnotec.Core.Plugins.Utilities;
	using Jalnotec.Core.Plugins.RulesEngine;
	using Jalnotec.Core.Services;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Extensions;

	[DependencyName("PromotionLimit")]
	public class CriteriaTypePromotionLimit : CriteriaTypeBase
	{
		#region Constructors

		public CriteriaTypePromotionLimit(IUnitOfWorkFactory unitOfWorkFactory, IEnumModelProvider enumModelProvider)
		{
			this.EnumModelProvider = enumModelProvider;
			this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
		}

		#endregion

		#region Dependencies

		protected readonly IEnumModelProvider EnumModelProvider;
		protected readonly IUnitOfWork UnitOfWork;

		#endregion

		#region Properties

		public override string DisplayName
		{
			get { return "Promotion Limit"; }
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
						RuleClauseComparisonOperator.LessThanOrEqualTo,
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
							PossibleValues = this.ValidRuleClauseComparisonOperators
								.Select(
									x => new EnumModel { Value = x.ToString(), Label = this.EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x) })
								.ToArray(),
						}
					},
					{
						"SimpleValue", new CriteriaTypeParameter
						{
							Label = "Promotion Usage Limit",
							ValueType = "number",
						}
					},
				};
			}
		}

		public override bool Validate(RuleClause ruleClause, object argument)
		{
			#region Parameters

			// The limit is the clause's SimpleValue, entered through the numeric "Promotion Usage
			// Limit" parameter.
			int limit = this.TryParseInt("SimpleValue", ruleClause.SimpleValue);

			// First throws if no promotion is linked to this clause's rule manager.
			var promo = this.UnitOfWork.GetRepository<Promotion>().GetTable().Where(o => o.RuleManagerId == ruleClause.RuleManager.Id).First();

			// Only orders in these four statuses that include the promotion count. Orders in other
			// statuses are ignored whoever placed them.
			var orderCount = this.UnitOfWork.GetRepository<CustomerOrder>().GetTable().Where(o => (o.Status == "Submitted" ||
					o.Status == "Review" || o.Status == "Processing" || o.Status == "Complete") &&
					o.CustomerOrderPromotions.Any(p => p.PromotionId == promo.Id)).Count();


			// With a limit of 100, 99 counted orders pass and the 100th use is refused, because
			// the test is strictly less-than.
			return orderCount < limit;

			#endregion
		}
		#endregion
	}
}
