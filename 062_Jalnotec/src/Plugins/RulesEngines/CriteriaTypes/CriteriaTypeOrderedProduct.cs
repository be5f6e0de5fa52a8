/*
 * Decides whether a customer order holds a chosen product, in quantity or in money, within a
 * minimum and maximum range. ParameterDescriptions tells the rule editor which RuleClause fields
 * to fill. Validate reads those same fields back: SimpleValue as the product Id, CriteriaValue as
 * the mode, and ValueMinimum and ValueMaximum as the bounds. It sums the matching order lines,
 * then applies an inclusive range test for Equals or an outside-range test for NotEquals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    [DependencyName("OrderedProduct")]
    public class CriteriaTypeOrderedProduct : CriteriaTypeBase
    {
        protected readonly IEnumModelProvider EnumModelProvider;
        private readonly IProductUtilities productUtilities;

        public CriteriaTypeOrderedProduct(
            IEnumModelProvider enumModelProvider
            , IProductUtilities productUtilities)
        {
            this.EnumModelProvider = enumModelProvider;
            this.productUtilities = productUtilities;
        }

        public override string CriteriaObject => "CustomerOrder";

        /// <summary>
        /// Pairs with the LookupField flag on SimpleValue below, so the product is picked from
        /// Product records rather than typed.
        /// </summary>
        public override string LookupObject => "Product";

        public override string DisplayName => "Ordered Product";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => true;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// Validate handles just these two operators and throws for any other value, so adding one
        /// here also needs a branch there.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators
        {
            get
            {
                return new List<RuleClauseComparisonOperator>
                {
                    RuleClauseComparisonOperator.Equals,
                    RuleClauseComparisonOperator.NotEquals
                };
            }
        }

        /// <summary>
        /// Builds a new dictionary on each get; its keys name the RuleClause properties that
        /// Validate reads.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions
        {
            get
            {
                return new Dictionary<string, CriteriaTypeParameter>
                {
                    { "ComparisonOperator", new CriteriaTypeParameter { Label = "Select Based On", PossibleValues = ValidRuleClauseComparisonOperators.Select(x => new EnumModel { Value = x.ToString(), Label = this.EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x) }).ToArray() } },
                    { "SimpleValue", new CriteriaTypeParameter { Label = "Product", LookupField = true } },
                    { "CriteriaValue", new CriteriaTypeParameter { Label = "Quantity or Amount", PossibleValues = new List<EnumModel> { new EnumModel { Value = "Quantity" }, new EnumModel { Value = "Amount" } } } },
                    { "ValueMinimum", new CriteriaTypeParameter { Label = "Minimum Value", ValueType = "number" } },
                    { "ValueMaximum", new CriteriaTypeParameter { Label = "Maximum Value", ValueType = "number", ToolTip = "Enter a value greater than the minimum value. Leave blank for no limit." } }
                };
            }
        }

        public override bool Validate(RuleClause ruleClause, object argument)
        {
            // 'as' gives null for a non-order argument, but the type check below throws first, so
            // 'order' is never dereferenced as null.
            var order = argument as CustomerOrder;

            if (!(argument is CustomerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            // SimpleValue holds the product's Id, matching the Guid comparison in the filter
            // below.
            var productId = this.TryParseGuid("SimpleValue", ruleClause.SimpleValue);
            var minimumAmount = this.TryParseDecimal("ValueMinimum", ruleClause.ValueMinimum);
            var maximumAmount = this.TryParseDecimal("ValueMaximum", ruleClause.ValueMaximum);
            // Any CriteriaValue other than "quantity" in any casing, including "Amount", selects
            // the money total.
            var isQuantity = ruleClause.CriteriaValue.EqualsIgnoreCase("quantity");

            // Quote-required products are skipped only when the rule manager is named "Promotion".
            // Quantity is converted to base units: 3 ordered in a unit with
            // QtyPerBaseUnitOfMeasure 12 gives 36, and a unit with no matching entry counts as 1,
            // giving 3. Amount mode gives 3 × 2.50 = 7.50. An order with no matching lines sums to
            // 0.
            var orderedProductAmount = order.OrderLines
                .Where(o => o.Product.Id == productId && (!this.productUtilities.IsQuoteRequired(o.Product) || ruleClause.RuleManager.Name != "Promotion"))
                .Sum(o => isQuantity ? o.QtyOrdered * (o.Product.ProductUnitOfMeasures.FirstOrDefault(x => x.UnitOfMeasure == o.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1) : o.QtyOrdered * o.UnitNetPrice);

            // Both bounds are inclusive: with minimum 10 and maximum 20, totals of 10, 15 and 20
            // pass, while 21 fails.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                return orderedProductAmount >= minimumAmount && orderedProductAmount <= maximumAmount;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                // This is the exact complement of the Equals test: with bounds 10–20, a total of 9
                // or 21 passes and 15 fails.
                return orderedProductAmount < minimumAmount || orderedProductAmount > maximumAmount;
            }

            throw new ArgumentException("ComparisonOperator must be a Equals or Not Equals, it was " + ruleClause.ComparisonOperator);
        }
    }
}
