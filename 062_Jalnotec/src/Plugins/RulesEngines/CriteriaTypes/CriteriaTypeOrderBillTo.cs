/*
 * Matches an order's customer against one chosen customer identifier. SimpleValue holds that
 * customer's Guid and is marked as a lookup field, with LookupObject naming "Customer". Validate
 * compares the Guid with the Id of the order's Customer. Only EqualTo and NotEqualTo are accepted;
 * any other operator throws.
 */
namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.RulesEngine;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    [DependencyName("OrderBillTo")]
    public class CriteriaTypeOrderBillTo : CriteriaTypeBase
    {
        /// <summary>
        /// Used only to look up display labels for the two comparison operator choices in
        /// ParameterDescriptions.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeOrderBillTo(IEnumModelProvider enumModelProvider)
        {
            this.EnumModelProvider = enumModelProvider;
        }

        public override string CriteriaObject => "CustomerOrder";

        public override string LookupObject => "Customer";

        public override string DisplayName => "Order Bill To Customer";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => false;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>
        {
            RuleClauseComparisonOperator.EqualTo,
            RuleClauseComparisonOperator.NotEqualTo
        };

        /// <summary>
        /// Rebuilt on each access. Of the clause's value fields, this criteria type exposes only
        /// SimpleValue.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>
        {
            { "ComparisonOperator", new CriteriaTypeParameter
                {
                    Label = "Select Based On",
                    PossibleValues = ValidRuleClauseComparisonOperators.Select(
                        x => new EnumModel
                        {
                            Value = x.ToString(),
                            Label = this.EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                        }).ToArray()
                }
            },
            { "SimpleValue", new CriteriaTypeParameter
                {
                    Label = "Bill To Customer",
                    LookupField = true
                }
            }
        };

        /// <summary>
        /// Returns whether the order's customer Id equals, or differs from, the Guid in
        /// SimpleValue, depending on the operator.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            // A null argument fails this type test and throws ArgumentException.
            if (!(argument is CustomerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            Customer customer = ((CustomerOrder)argument).Customer;
            // The Guid is parsed before the operator is checked. A malformed SimpleValue therefore
            // throws even when the operator is also invalid.
            if (!Guid.TryParse(ruleClause.SimpleValue, out Guid simpleValue))
            {
                throw new ArgumentException($"SimpleValue must be Guid, it was {ruleClause.SimpleValue}");
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.EqualTo.ToString())
            {
                return customer.Id == simpleValue;
            }

            // Example: when SimpleValue equals the customer's Id, NotEqualTo returns false. An
            // operator such as "Between" throws instead of returning false.
            return ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEqualTo.ToString()
                ? customer.Id != simpleValue
                : throw new ArgumentException($"ComparisonOperator is not valid, it was {ruleClause.ComparisonOperator}");
        }
    }
}
