/*
 * Decides whether a customer order's line count satisfies a rule clause, and tells the rule editor
 * which operators and parameters such a clause may carry. Validate first counts the lines that
 * qualify. It then compares that count with the clause's SimpleValue, or with its ValueMinimum to
 * ValueMaximum range. The operators offered to the editor match the branches Validate handles, so
 * adding an operator means adding both an entry and a branch.
 */
namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.RulesEngine;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    [DependencyName("OrderLineCount")]
    public class CriteriaTypeOrderLineCount : CriteriaTypeBase
    {
        /// <summary>
        /// Supplies the display label for each comparison operator offered in
        /// ParameterDescriptions.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;
        /// <summary>
        /// Decides, through GetIsActive, which order lines take part in the count.
        /// </summary>
        protected readonly IOrderLineUtilities OrderLineUtilities;
        private readonly IProductUtilities productUtilities;

        public CriteriaTypeOrderLineCount(
            IOrderLineUtilities orderLineUtilities,
            IEnumModelProvider enumModelProvider,
            IProductUtilities productUtilities)
        {
            this.EnumModelProvider = enumModelProvider;
            this.OrderLineUtilities = orderLineUtilities;
            this.productUtilities = productUtilities;
        }

        public override string CriteriaObject => "CustomerOrder";

        public override string DisplayName => "Order Line Count";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => false;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// A new list is built on each read. Every entry here has a matching branch in Validate,
        /// and an operator without a branch makes Validate throw.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>()
        {
            RuleClauseComparisonOperator.Equals,
            RuleClauseComparisonOperator.NotEquals,
            RuleClauseComparisonOperator.LessThan,
            RuleClauseComparisonOperator.LessThanOrEqualTo,
            RuleClauseComparisonOperator.GreaterThan,
            RuleClauseComparisonOperator.GreaterThanOrEqualTo,
            RuleClauseComparisonOperator.IsWithin
        };

        /// <summary>
        /// Rebuilt on each read. Each key names a clause field, and AvailableComparisonOperators
        /// ties that field to the operators that use it: SimpleValue goes with the six single-value
        /// operators, and ValueMinimum and ValueMaximum go only with IsWithin.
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
                    Label = "Order Line Count",
                    ValueType = "number",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>()
                    {
                        RuleClauseComparisonOperator.Equals,
                        RuleClauseComparisonOperator.NotEquals,
                        RuleClauseComparisonOperator.LessThan,
                        RuleClauseComparisonOperator.LessThanOrEqualTo,
                        RuleClauseComparisonOperator.GreaterThan,
                        RuleClauseComparisonOperator.GreaterThanOrEqualTo
                    }
                }
            },
            {
                "ValueMinimum",
                new CriteriaTypeParameter
                {
                    Label = "Minimum Order Line Count",
                    ValueType = "number",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>() { RuleClauseComparisonOperator.IsWithin }
                }
            },
            {
                "ValueMaximum",
                new CriteriaTypeParameter
                {
                    Label = "Maximum Order Line Count",
                    ValueType = "number",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>() { RuleClauseComparisonOperator.IsWithin }
                }
            }
        };

        /// <summary>
        /// Returns whether the order meets the clause. It throws ArgumentException when the
        /// argument is not a CustomerOrder or when the operator has no branch below. Operators are
        /// matched by comparing the stored string with the enum name, so the spelling and casing
        /// must match exactly.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is CustomerOrder customerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            // A line counts when it is active and either its product needs no quote or the rule
            // manager is not named Promotion. Example: five lines, one inactive and one needing a
            // quote, give 3 under a Promotion manager and 4 under any other.
            var orderLineCount = customerOrder.OrderLines.Count(o => this.OrderLineUtilities.GetIsActive(o) && (!productUtilities.IsQuoteRequired(o.Product) || ruleClause.RuleManager.Name != "Promotion"));

            // IsWithin is checked first, so a range clause never needs SimpleValue to be parsed.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.IsWithin.ToString())
            {
                var minimumValue = this.TryParseInt("ValueMinimum", ruleClause.ValueMinimum);
                var maximumValue = this.TryParseInt("ValueMaximum", ruleClause.ValueMaximum);
                // Both bounds are inclusive: with minimum 2 and maximum 4, counts of 2, 3 and 4
                // pass and 5 fails.
                return minimumValue <= orderLineCount && orderLineCount <= maximumValue;
            }

            // Parsed once here and shared by the six remaining operators.
            var simpleValue = this.TryParseInt("SimpleValue", ruleClause.SimpleValue);

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                return simpleValue == orderLineCount;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                return simpleValue != orderLineCount;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.LessThan.ToString())
            {
                // True when the order has fewer lines than SimpleValue. With SimpleValue 3, an
                // order of 1 line passes.
                return orderLineCount < simpleValue;
            }

            // Inclusive form: with SimpleValue 3, an order of exactly 3 lines passes here but
            // fails LessThan.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.LessThanOrEqualTo.ToString())
            {
                return orderLineCount <= simpleValue;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.GreaterThan.ToString())
            {
                // True when the order has more lines than SimpleValue.
                return orderLineCount > simpleValue;
            }

            // With SimpleValue 3, a 3-line order passes here but fails GreaterThan.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.GreaterThanOrEqualTo.ToString())
            {
                return orderLineCount >= simpleValue;
            }

            // Reached for any operator string that matches none of the seven enum names above.
            throw new ArgumentException("ComparisonOperator is not valid, it was " + ruleClause.ComparisonOperator);
        }
    }
}
