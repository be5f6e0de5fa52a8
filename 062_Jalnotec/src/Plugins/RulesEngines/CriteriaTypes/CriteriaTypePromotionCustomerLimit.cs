/*
 * Decides whether a promotion may still apply for the current bill-to customer by counting that
 * customer's orders that already carry it. The rules engine finds the class by its dependency name
 * and builds the clause editor from ParameterDescriptions. Validate resolves the promotion through
 * the clause's rule manager and then counts orders, both through one unit of work taken at
 * construction.
 */
namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
	using System.Collections.Generic;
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

	[DependencyName("PromotionCustomerLimit")]
	public class CriteriaTypePromotionCustomerLimit : CriteriaTypeBase
	{
		#region Constructors

		public CriteriaTypePromotionCustomerLimit(IUnitOfWorkFactory unitOfWorkFactory, IEnumModelProvider enumModelProvider)
		{
			this.EnumModelProvider = enumModelProvider;
			// The unit of work is taken once here and reused by every Validate call on this
			// instance.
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
			get { return "Promotion Customer Limit"; }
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

		/// <summary>
		/// Only LessThanOrEqualTo is offered in the editor, and Validate does not read the clause's
		/// operator.
		/// </summary>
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
							Label = "Promotion Limit By Customer",
							ValueType = "number",
						}
					},
				};
			}
		}

		public override bool Validate(RuleClause ruleClause, object argument)
		{
			#region Parameters

			int limit = this.TryParseInt("SimpleValue", ruleClause.SimpleValue);

			// Without a bill-to customer in the site context there is no customer to count orders
			// for, so the criterion fails.
			if (SiteContext.Current.BillTo == null)
			{
				return false;
			}

			// The promotion is found through the rule manager that owns this clause, and First
			// throws if no promotion is linked to it.
			var promo = this.UnitOfWork.GetRepository<Promotion>().GetTable().Where(o => o.RuleManagerId == ruleClause.RuleManager.Id).First();

			// An order counts only if it is in one of these four statuses, includes this promotion
			// and belongs to the current bill-to customer.
			var orderCount = this.UnitOfWork.GetRepository<CustomerOrder>().GetTable().Where(o => (o.Status == "Submitted" ||
					o.Status == "Review" || o.Status == "Processing" || o.Status == "Complete") &&
					o.CustomerOrderPromotions.Any(p => p.PromotionId == promo.Id) &&
					o.CustomerId.Equals(SiteContext.Current.BillTo.Id)).Count();


			// With a limit of 3, a customer with 2 counted orders passes (2 < 3) and one with 3
			// fails, so the limit is the number of uses allowed.
			return orderCount < limit;

			#endregion
		}
		#endregion
	}
}
