/*
 * Tests whether at least one line of a customer order has a product in a given shipping
 * classification, or that none does. Validate takes the classification text directly from
 * SimpleValue and compares it with each line's product, ignoring case. The two operators give
 * exactly opposite answers for the same order.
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

    [DependencyName("OrderedProductWithShippingClassification")]
    public class CriteriaTypeOrderedProductWithShippingClassification : CriteriaTypeBase
    {
        /// <summary>
        /// Supplies the display labels for the two operators offered in ParameterDescriptions.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeOrderedProductWithShippingClassification(
            IEnumModelProvider enumModelProvider)
        {
            this.EnumModelProvider = enumModelProvider;
        }

        public override string CriteriaObject => "CustomerOrder";

        public override string DisplayName => "Ordered Product With Shipping Classification";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => true;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// Validate handles only these two operators and throws for anything else, including the
        /// ordinary comparison operators.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>()
        {
            RuleClauseComparisonOperator.OrderIncludesShippingClassification,
            RuleClauseComparisonOperator.OrderDoesNotIncludeShippingClassification
        };

        /// <summary>
        /// SimpleValue is free text rather than a lookup, so the entry must equal a product's
        /// classification apart from case.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>
        {
            {
                "ComparisonOperator",
                new CriteriaTypeParameter
                {
                    Label = "Select Based On",
                    PossibleValues = ValidRuleClauseComparisonOperators.Select(x =>
                        new EnumModel
                        {
                            Value = x.ToString(),
                            Label = this.EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                        }).ToArray()
                }
            },
            {
                "SimpleValue",
                new CriteriaTypeParameter
                {
                    Label = "Shipping Classification",
                }
            }
        };

        /// <summary>
        /// No line is skipped for being inactive or needing a quote, and nothing is summed. A
        /// single matching line settles the result.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is CustomerOrder customerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            // Used as given, with no parsing or trimming, so extra spaces stop a match.
            var shippingClassification = ruleClause.SimpleValue;

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.OrderIncludesShippingClassification.ToString())
            {
                // Any stops at the first match, and an order with no lines returns false.
                return customerOrder.OrderLines.Any(x => x.Product.ShippingClassification.Equals(shippingClassification, StringComparison.OrdinalIgnoreCase));
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.OrderDoesNotIncludeShippingClassification.ToString())
            {
                // The negation of the test above, so an order with no lines returns true.
                return !customerOrder.OrderLines.Any(x => x.Product.ShippingClassification.Equals(shippingClassification, StringComparison.OrdinalIgnoreCase));
            }

            // Reached when the operator string is neither of the two names above.
            throw new ArgumentException("ComparisonOperator is not valid, it was " + ruleClause.ComparisonOperator);
        }
    }
}
