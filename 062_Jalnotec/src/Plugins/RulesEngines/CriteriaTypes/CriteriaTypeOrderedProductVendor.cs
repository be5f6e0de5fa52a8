/*
 * Decides whether the quantity or amount ordered of products from one vendor, or from all other
 * vendors, lies inside a clause's range. Validate reads a vendor id from SimpleValue, an inclusive
 * range from ValueMinimum and ValueMaximum, and reads CriteriaValue to choose quantity or amount.
 * It then totals the qualifying order lines. The editor is told to fill SimpleValue through a
 * lookup, in line with LookupObject.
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

    [DependencyName("OrderedProductVendor")]
    public class CriteriaTypeOrderedProductVendor : CriteriaTypeBase
    {
        protected readonly IEnumModelProvider EnumModelProvider;
        /// <summary>
        /// Lets Validate leave out lines whose product needs a quote, but only when the rule
        /// manager is named Promotion.
        /// </summary>
        private readonly IProductUtilities productUtilities;

        public CriteriaTypeOrderedProductVendor(
            IEnumModelProvider enumModelProvider,
            IProductUtilities productUtilities)
        {
            this.EnumModelProvider = enumModelProvider;
            this.productUtilities = productUtilities;
        }

        public override string CriteriaObject => "CustomerOrder";

        public override string LookupObject => "Vendor";

        public override string DisplayName => "Ordered Product From Vendor";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        /// <summary>
        /// Validate reads CriteriaValue to decide what the sum measures, so the clause must carry
        /// it.
        /// </summary>
        public override bool RequiresCriteriaValue => true;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// Neither operator is a plain equality test. Each picks a set of lines, and the summed
        /// total is then range-checked.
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
                    Label = "Vendor",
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
                            // The choice carries no label. Validate matches quantity ignoring
                            // case, and any other text, including Amount, yields the amount total.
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
        /// Throws ArgumentException for a non-CustomerOrder argument or a SimpleValue that is not a
        /// Guid. Both limits and the mode are read before the operator is examined.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is CustomerOrder customerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            if (!Guid.TryParse(ruleClause.SimpleValue, out var vendorId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }

            var minimumValue = TryParseDecimal("ValueMinimum", ruleClause.ValueMinimum);
            var maximumValue = TryParseDecimal("ValueMaximum", ruleClause.ValueMaximum);
            // True only for quantity in any casing; every other value leads to the amount branch
            // of the sum.
            var isQuantity = ruleClause.CriteriaValue.EqualsIgnoreCase("quantity");

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                // For quantity, each line adds QtyOrdered scaled by its unit's
                // QtyPerBaseUnitOfMeasure, found by matching the line's UnitOfMeasure among the
                // product's units, with 1 as the factor when none matches. Example: 4 boxes of 6
                // add 24. For amount, each line adds QtyOrdered times UnitNetPrice, so 2 at 10
                // adds 20.
                var sum = customerOrder.OrderLines.Where(x => x.Product.VendorId == vendorId && (!productUtilities.IsQuoteRequired(x.Product) || ruleClause.RuleManager.Name != "Promotion")).Sum(
                    o => isQuantity ? o.QtyOrdered * (o.Product.ProductUnitOfMeasures.FirstOrDefault(x => x.UnitOfMeasure == o.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1) : o.QtyOrdered * o.UnitNetPrice);

                // Inclusive at both ends. Example: with minimum 10 and maximum 20, totals of 10
                // and 20 pass and 9.5 fails.
                return sum >= minimumValue && sum <= maximumValue;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                // Selects the complementary lines, those whose product's VendorId differs from the
                // chosen vendor, and totals them the same way.
                var sum = customerOrder.OrderLines.Where(x => x.Product.VendorId != vendorId && (!productUtilities.IsQuoteRequired(x.Product) || ruleClause.RuleManager.Name != "Promotion")).Sum(
                    o => isQuantity ? o.QtyOrdered * (o.Product.ProductUnitOfMeasures.FirstOrDefault(x => x.UnitOfMeasure == o.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1) : o.QtyOrdered * o.UnitNetPrice);

                return sum >= minimumValue && sum <= maximumValue;
            }

            // Any operator string other than the exact names Equals and NotEquals ends here.
            throw new ArgumentException("ComparisonOperator must be a Equals or Not Equals, it was " + ruleClause.ComparisonOperator);
        }
    }
}
