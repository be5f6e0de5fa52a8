/*
 * Decides whether a customer order meets a rule clause. It totals the order lines whose products
 * do, or do not, belong to a chosen category, and checks that the total falls within the clause's
 * minimum and maximum. The property overrides tell the rule editor which operators and parameters
 * the clause takes. Validate then reads those same parameters back from the RuleClause.
 * Quote-required products are left out of the totals only for rules whose manager is named
 * "Promotion".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    using Jalnotec.Core.Interfaces.EnumTypes;

    [DependencyName("OrderedProductCategory")]
    public class CriteriaTypeOrderedProductCategory : CriteriaTypeBase
    {
        /// <summary>
        /// Supplies the display labels for the comparison operators offered in
        /// ParameterDescriptions.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;
        /// <summary>
        /// Used only in Validate to leave quote-required products out of promotion totals.
        /// </summary>
        private readonly IProductUtilities productUtilities;

        public CriteriaTypeOrderedProductCategory(IEnumModelProvider enumModelProvider, IProductUtilities productUtilities)
        {
            this.EnumModelProvider = enumModelProvider;
            this.productUtilities = productUtilities;
        }

        public override string CriteriaObject
        {
            get
            {
                return "CustomerOrder";
            }
        }

        /// <summary>
        /// Pairs with the LookupField flag on SimpleValue, so the clause's SimpleValue holds a
        /// category, which Validate parses as a Guid.
        /// </summary>
        public override string LookupObject
        {
            get
            {
                return "Category";
            }
        }

        public override string DisplayName
        {
            get
            {
                return "Ordered Product From Category";
            }
        }
        public override bool RequiresCriteriaObject
        {
            get { return false; }
        }

        public override bool RequiresCriteriaProperty
        {
            get { return false; }
        }

        /// <summary>
        /// Required because CriteriaValue chooses whether Validate sums quantities or amounts.
        /// </summary>
        public override bool RequiresCriteriaValue
        {
            get { return true; }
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
        /// Validate handles only these two operators and throws for any other operator string.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators
        {
            get
            {
                return new List<RuleClauseComparisonOperator>()
                {
                    RuleClauseComparisonOperator.Equals,
                    RuleClauseComparisonOperator.NotEquals
                };
            }
        }

        /// <summary>
        /// Each access builds a new dictionary, so the operator labels reflect EnumModelProvider at
        /// call time. The keys name the RuleClause properties that Validate reads.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions
        {
            get
            {
                return new Dictionary<string, CriteriaTypeParameter>()
                {
                {
                    "ComparisonOperator",
                    new CriteriaTypeParameter()
                    {
                        Label = "Select Based On",
                        PossibleValues = ValidRuleClauseComparisonOperators
                            .Select(x => new EnumModel() { Value = x.ToString(), Label = this.EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x) }).ToArray()
                    }
                },
                {
                    "SimpleValue",
                    new CriteriaTypeParameter()
                    {
                        Label = "Category",
                        LookupField = true
                    }
                },
                {
                    "CriteriaValue",
                    new CriteriaTypeParameter()
                    {
                        Label = "Quantity or Amount",
                        PossibleValues = new List<EnumModel>()
                        {
                            new EnumModel() { Value = "Quantity" },
                            new EnumModel() { Value = "Amount" }
                        }
                    }
                },
                {
                    "ValueMinimum",
                    new CriteriaTypeParameter()
                    {
                        Label = "Minimum Value",
                        ValueType = "number"
                    }
                },
                {
                    "ValueMaximum",
                    new CriteriaTypeParameter()
                    {
                        Label = "Maximum Value",
                        ValueType = "number",
                        ToolTip = "Enter a value greater than the minimum value. Leave blank for no limit."
                    }
                }
                };
            }
        }

        public override bool Validate(RuleClause ruleClause, object argument)
        {
            Guid categoryId;

            // Rejects anything other than a CustomerOrder before the cast below.
            if (!(argument is CustomerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            CustomerOrder customerOrder = (CustomerOrder)argument;

            // A SimpleValue that does not parse as a Guid throws, so no matching is attempted
            // against a malformed category.
            if (!Guid.TryParse(ruleClause.SimpleValue, out categoryId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }

            var minimumValue = TryParseDecimal("ValueMinimum", ruleClause.ValueMinimum);
            var maximumValue = TryParseDecimal("ValueMaximum", ruleClause.ValueMaximum);
            // Any CriteriaValue other than "quantity", ignoring case, makes the sum an amount
            // total.
            var isQuantity = ruleClause.CriteriaValue.EqualsIgnoreCase("quantity");

            // The operator is stored as a string and compared with the enum member's name.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                // A line counts if its product's category list contains the category, or if it has
                // a style parent whose category list does. In quantity mode, ordered quantity is
                // multiplied by the matching unit of measure's QtyPerBaseUnitOfMeasure, or by 1 if
                // there is no match. For example, 3 units of a measure holding 12 adds 36. In
                // amount mode, 2 at a net price of 5.50 adds 11.00.
                var totalPrice = customerOrder.OrderLines
                    .Where(x => (x.Product.Categories.Any(c => c.Id == categoryId) ||
                                (x.Product.StyleParentId.HasValue && x.Product.StyleParent.Categories.Any(c => c.Id == categoryId))) &&
                                !(productUtilities.IsQuoteRequired(x.Product) && ruleClause.RuleManager.Name == "Promotion"))
                    .Sum(o => isQuantity
                        ? o.QtyOrdered * (o.Product.ProductUnitOfMeasures.FirstOrDefault(x => x.UnitOfMeasure == o.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1)
                        : o.QtyOrdered * o.UnitNetPrice);

                // Both bounds are inclusive, so a total equal to the minimum or to the maximum
                // passes.
                return totalPrice >= minimumValue && totalPrice <= maximumValue;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                // Sums only the lines outside the category, those whose product and any style
                // parent both lack it. This is not the negation of the Equals result. For example,
                // an order with one line inside the category and two outside is judged on the
                // total of the two outside lines.
                var totalPrice = customerOrder.OrderLines
                    .Where(x => x.Product.Categories.All(c => c.Id != categoryId) &&
                                (!x.Product.StyleParentId.HasValue || x.Product.StyleParent.Categories.All(c => c.Id != categoryId)) &&
                                !(productUtilities.IsQuoteRequired(x.Product) && ruleClause.RuleManager.Name == "Promotion"))
                    .Sum(o => isQuantity
                        ? o.QtyOrdered * (o.Product.ProductUnitOfMeasures.FirstOrDefault(x => x.UnitOfMeasure == o.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1)
                        : o.QtyOrdered * o.UnitNetPrice);

                return totalPrice >= minimumValue && totalPrice <= maximumValue;
            }

            // Reached for any operator string other than the two names checked above.
            throw new ArgumentException("ComparisonOperator must be a Equals or Not Equals, it was " + ruleClause.ComparisonOperator);
        }
    }
}
