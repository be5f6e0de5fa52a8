/*
 * Matches an order's currency against one chosen currency identifier. SimpleValue holds a Guid
 * chosen through a "Currency" lookup, and Validate compares it with the order's CurrencyId. Only
 * EqualTo and NotEqualTo are accepted. A non-order argument, a malformed Guid or any other
 * operator throws ArgumentException.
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

    [DependencyName("OrderCurrency")]
    public class CriteriaTypeOrderCurrency : CriteriaTypeBase
    {
        /// <summary>
        /// Used only to look up display labels for the operator choices in ParameterDescriptions.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeOrderCurrency(IEnumModelProvider enumModelProvider)
        {
            this.EnumModelProvider = enumModelProvider;
        }

        public override string LookupObject => "Currency";

        public override string CriteriaObject => "CustomerOrder";

        public override string DisplayName => "Order Currency";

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
        /// Rebuilt on every access. SimpleValue is the only value input, and it is marked as a
        /// lookup field.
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
                    Label = "Currency",
                    LookupField = true
                }
            }
        };

        /// <summary>
        /// Returns whether the order's CurrencyId equals, or differs from, the Guid in SimpleValue,
        /// depending on the operator.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            // A null argument also fails this test and throws.
            if (!(argument is CustomerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            CustomerOrder order = (CustomerOrder)argument;
            // The Guid is parsed before the operator is checked. A malformed SimpleValue therefore
            // throws even when the operator is also invalid.
            if (!Guid.TryParse(ruleClause.SimpleValue, out Guid simpleValue))
            {
                throw new ArgumentException($"SimpleValue must be Guid, it was {ruleClause.SimpleValue}");
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.EqualTo.ToString())
            {
                return order.CurrencyId == simpleValue;
            }

            // Example: when CurrencyId equals SimpleValue, EqualTo returns true and NotEqualTo
            // returns false. Any other operator throws.
            return ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEqualTo.ToString()
                ? order.CurrencyId != simpleValue
                : throw new ArgumentException($"ComparisonOperator is not valid, it was {ruleClause.ComparisonOperator}");
        }
    }
}
