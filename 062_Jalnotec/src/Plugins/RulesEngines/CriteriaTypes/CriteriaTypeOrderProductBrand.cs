/*
 * Checks whether the quantity or amount ordered from one brand, or from all other brands, falls
 * within a clause's minimum-to-maximum range. Validate reads the brand id from SimpleValue, the
 * range from ValueMinimum and ValueMaximum, and the choice between quantity and amount from
 * CriteriaValue. It then sums the selected order lines and tests the total. ParameterDescriptions
 * asks the rule editor to offer SimpleValue as a lookup, matching LookupObject.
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

    [DependencyName("OrderProductBrand")]
    public class CriteriaTypeOrderProductBrand : CriteriaTypeBase
    {
        protected readonly IEnumModelProvider EnumModelProvider;
        /// <summary>
        /// Used in Validate to skip lines whose product needs a quote when the rule manager is
        /// named Promotion.
        /// </summary>
        private readonly IProductUtilities productUtilities;

        public CriteriaTypeOrderProductBrand(
            IEnumModelProvider enumModelProvider,
            IProductUtilities productUtilities)
        {
            this.EnumModelProvider = enumModelProvider;
            this.productUtilities = productUtilities;
        }

        public override string CriteriaObject => "CustomerOrder";

        public override string LookupObject => "Brand";

        public override string DisplayName => "Order Product From Brand";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        /// <summary>
        /// CriteriaValue is needed because Validate reads it to choose between summing quantities
        /// and summing amounts.
        /// </summary>
        public override bool RequiresCriteriaValue => true;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// Both operators run the same range test. They differ only in whether lines from the
        /// chosen brand or from all other brands are summed.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>()
        {
            RuleClauseComparisonOperator.Equals,
            RuleClauseComparisonOperator.NotEquals
        };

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
                    Label = "Brand",
                    LookupField = true
                }
            },
            {
                "CriteriaValue",
                new CriteriaTypeParameter
                {
                    Label = "Quantity or Amount",
                    PossibleValues = new List<EnumModel>
                    {
                        new EnumModel
                        {
                            // Only Value is set on these choices. Validate compares CriteriaValue
                            // with quantity ignoring case and treats anything else as an amount.
                            Value = "Quantity"
                        },
                        new EnumModel
                        {
                            Value = "Amount"
                        }
                    }
                }
            },
            {
                "ValueMinimum",
                new CriteriaTypeParameter
                {
                    Label = "Minimum Value",
                    ValueType = "number"
                }
            },
            {
                "ValueMaximum",
                new CriteriaTypeParameter
                {
                    Label = "Maximum Value",
                    ValueType = "number",
                    ToolTip = "Enter a value greater than the minimum value. Leave blank for no limit."
                }
            }
        };

        /// <summary>
        /// All inputs are parsed before the operator is checked. A non-Guid SimpleValue therefore
        /// throws ArgumentException even when the operator would also be rejected.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is CustomerOrder customerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            if (!Guid.TryParse(ruleClause.SimpleValue, out var brandId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }

            var minimumValue = TryParseDecimal("ValueMinimum", ruleClause.ValueMinimum);
            var maximumValue = TryParseDecimal("ValueMaximum", ruleClause.ValueMaximum);
            // Any CriteriaValue other than quantity, in any casing, selects the amount sum.
            var isQuantity = ruleClause.CriteriaValue.EqualsIgnoreCase("quantity");

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                // Quantity mode converts each line to base units: QtyOrdered times the
                // QtyPerBaseUnitOfMeasure of the product unit whose UnitOfMeasure matches the
                // line's, or times 1 when no unit matches. Example: 2 of a unit holding 12 adds
                // 24. Amount mode instead adds QtyOrdered times UnitNetPrice, so 3 at 4.50 adds
                // 13.50.
                var sum = customerOrder.OrderLines.Where(x => x.Product.BrandId == brandId && (!productUtilities.IsQuoteRequired(x.Product) || ruleClause.RuleManager.Name != "Promotion")).Sum(
                    o => isQuantity ? o.QtyOrdered * (o.Product.ProductUnitOfMeasures.FirstOrDefault(x => x.UnitOfMeasure == o.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1) : o.QtyOrdered * o.UnitNetPrice);

                // Both ends are inclusive. When no line matches, the sum is 0, so the clause
                // passes only when the range includes 0.
                return sum >= minimumValue && sum <= maximumValue;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                // The same sum, taken over lines whose product has a BrandId different from the
                // chosen one.
                var sum = customerOrder.OrderLines.Where(x => x.Product.BrandId != brandId && (!productUtilities.IsQuoteRequired(x.Product) || ruleClause.RuleManager.Name != "Promotion")).Sum(
                    o => isQuantity ? o.QtyOrdered * (o.Product.ProductUnitOfMeasures.FirstOrDefault(x => x.UnitOfMeasure == o.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1) : o.QtyOrdered * o.UnitNetPrice);

                return sum >= minimumValue && sum <= maximumValue;
            }

            // Reached for every operator other than Equals and NotEquals, compared as exact
            // strings.
            throw new ArgumentException("ComparisonOperator must be a Equals or Not Equals, it was " + ruleClause.ComparisonOperator);
        }
    }
}
