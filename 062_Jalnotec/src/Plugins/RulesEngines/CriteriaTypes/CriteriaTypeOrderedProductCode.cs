/*
 * Tests a customer order against a range built from order lines matched by product code rather
 * than by Id. ParameterDescriptions describes the RuleClause fields for the editor, and Validate
 * reads them back. SimpleValue is the code, CriteriaValue chooses quantity or amount, and
 * ValueMinimum and ValueMaximum give the bounds. Both operators use the same inclusive range test
 * but differ in which lines they sum. Equals totals the lines whose code matches. NotEquals totals
 * every line whose code does not match.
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
    [DependencyName("OrderedProductCode")]
    public class CriteriaTypeOrderedProductCode : CriteriaTypeBase
    {
        protected readonly IEnumModelProvider EnumModelProvider;
        private readonly IProductUtilities productUtilities;

        public CriteriaTypeOrderedProductCode(
            IEnumModelProvider enumModelProvider
            , IProductUtilities productUtilities)
        {
            this.EnumModelProvider = enumModelProvider;
            this.productUtilities = productUtilities;
        }

        public override string CriteriaObject => "CustomerOrder";

        public override string DisplayName => "Ordered Product Code";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => true;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// Only these two operators reach a branch in Validate; any other stored value ends in the
        /// ArgumentException at the end.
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

        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions
        {
            get
            {
                // SimpleValue has no LookupField flag here, so the product code is entered as free
                // text and compared case-insensitively in Validate.
                return new Dictionary<string, CriteriaTypeParameter>
                {
                    { "ComparisonOperator", new CriteriaTypeParameter { Label = "Select Based On", PossibleValues = ValidRuleClauseComparisonOperators.Select(x => new EnumModel { Value = x.ToString(), Label = this.EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x) }).ToArray() } },
                    { "SimpleValue", new CriteriaTypeParameter { Label = "Product Code" } },
                    { "CriteriaValue", new CriteriaTypeParameter { Label = "Quantity or Amount", PossibleValues = new List<EnumModel> { new EnumModel { Value = "Quantity" }, new EnumModel { Value = "Amount" } } } },
                    { "ValueMinimum", new CriteriaTypeParameter { Label = "Minimum Value", ValueType = "number" } },
                    { "ValueMaximum", new CriteriaTypeParameter { Label = "Maximum Value", ValueType = "number", ToolTip = "Enter a value greater than the minimum value. Leave blank for no limit." } }
                };
            }
        }

        /// <summary>
        /// Throws when the argument is not a CustomerOrder or the operator is neither Equals nor
        /// NotEquals. Otherwise it returns the result of the range test on the summed lines.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is CustomerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            // The cast is safe only because the type check above has already thrown for anything
            // else.
            var customerOrder = (CustomerOrder)argument;

            // The code is kept as the raw string, not parsed, and matching ignores case, so
            // "abc-1" matches a product coded "ABC-1".
            var productCode = ruleClause.SimpleValue;
            var minimumAmount = this.TryParseDecimal("ValueMinimum", ruleClause.ValueMinimum);
            var maximumAmount = this.TryParseDecimal("ValueMaximum", ruleClause.ValueMaximum);
            // Any CriteriaValue that is not "quantity" in some casing falls through to the money
            // total of QtyOrdered × UnitNetPrice.
            var isQuantity = ruleClause.CriteriaValue.EqualsIgnoreCase("quantity");

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                // Lines whose code matches are summed. Quote-required products are left out only
                // when the rule manager is named "Promotion". In quantity mode, QtyOrdered is
                // scaled by the line unit's QtyPerBaseUnitOfMeasure, or by 1 when the product
                // lists no entry for that unit.
                var orderedProductAmount = customerOrder.OrderLines
                    .Where(x => x.Product.ProductCode.EqualsIgnoreCase(productCode) && (!this.productUtilities.IsQuoteRequired(x.Product) || ruleClause.RuleManager.Name != "Promotion"))
                    .Sum(o => isQuantity ? o.QtyOrdered * (o.Product.ProductUnitOfMeasures.FirstOrDefault(x => x.UnitOfMeasure == o.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1) : o.QtyOrdered * o.UnitNetPrice);

                // Inclusive on both ends: with minimum 5 and maximum 10, a total of 5 or 10
                // returns true.
                return orderedProductAmount >= minimumAmount && orderedProductAmount <= maximumAmount;
            }
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                // The filter is inverted, so this total covers all the other lines. With lines for
                // code A (qty 4) and code B (qty 6) and SimpleValue "A", the total is 6.
                var orderedProductAmount = customerOrder.OrderLines
                    .Where(x => !x.Product.ProductCode.EqualsIgnoreCase(productCode) && (!this.productUtilities.IsQuoteRequired(x.Product) || ruleClause.RuleManager.Name != "Promotion"))
                    .Sum(o => isQuantity ? o.QtyOrdered * (o.Product.ProductUnitOfMeasures.FirstOrDefault(x => x.UnitOfMeasure == o.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1) : o.QtyOrdered * o.UnitNetPrice);

                // The range test is identical to the Equals branch; only the set of summed lines
                // differs. In the example above, bounds 5–10 return true.
                return orderedProductAmount >= minimumAmount && orderedProductAmount <= maximumAmount;
            }
            // Reached for any other stored ComparisonOperator string, including a null or
            // misspelled one, since the comparison is exact and case-sensitive.
            throw new ArgumentException("ComparisonOperator must be a Equals or Not Equals, it was " + ruleClause.ComparisonOperator);
        }
    }
}
