/*
 * Decides whether a customer order meets a rule clause by totalling the order lines whose product
 * belongs to a chosen product line, or with NotEquals does not belong to it, and checking that the
 * total falls within an inclusive minimum–maximum range. The total is either money (quantity times
 * net unit price) or quantity in base units, depending on the clause's CriteriaValue.
 * ParameterDescriptions gives the rule editor labels and choices for ComparisonOperator,
 * SimpleValue, CriteriaValue, ValueMinimum and ValueMaximum, and Validate reads those same clause
 * fields back, with SimpleValue holding the product line Guid.
 */
namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.RulesEngine;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    [DependencyName("OrderProductProductLine")]
    public class CriteriaTypeOrderProductProductLine : CriteriaTypeBase
    {
        /// <summary>
        /// Used in this class only to turn each allowed operator into a display label for the
        /// operator choice.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;
        /// <summary>
        /// Validate uses it to leave out lines whose product requires a quote when the rule belongs
        /// to the "Promotion" rule manager.
        /// </summary>
        private readonly IProductUtilities productUtilities;

        public CriteriaTypeOrderProductProductLine(IEnumModelProvider enumModelProvider, IProductUtilities productUtilities)
        {
            this.EnumModelProvider = enumModelProvider;
            this.productUtilities = productUtilities;
        }

        public override string CriteriaObject
        {
            get { return "CustomerOrder"; }
        }

        public override string LookupObject
        {
            get { return "ProductLine"; }
        }

        public override string DisplayName
        {
            get { return "Order Product From Product Line"; }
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
        /// CriteriaValue is required because it decides whether Validate sums quantities or money
        /// amounts.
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
        /// Validate handles only these two operators and throws for any other operator in a clause.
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
        /// A new dictionary is built on each get, and its keys name the RuleClause properties that
        /// Validate reads.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions
        {
            get
            {
                return new Dictionary<string, CriteriaTypeParameter>
                  {
                    {
                      "ComparisonOperator",
                      new CriteriaTypeParameter
                        {
                          Label = "Select Based On",
                          PossibleValues = ValidRuleClauseComparisonOperators.Select(x => new EnumModel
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
                          Label = "Product Line",
                          LookupField = true
                        }
                    }, 
                    {
                      "CriteriaValue",
                      new CriteriaTypeParameter
                        {
                          Label = "Quantity or Amount",
                          PossibleValues = new List<EnumModel> {
                            new EnumModel { Value = "Quantity"},
                            new EnumModel { Value = "Amount"}}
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
            }
        }

        /// <summary>
        /// Throws ArgumentException when the argument is not a CustomerOrder, SimpleValue is not a
        /// Guid, or the operator is neither Equals nor NotEquals; otherwise returns whether the
        /// summed total lies within ValueMinimum and ValueMaximum.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is CustomerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            var customerOrder = (CustomerOrder)argument;

            Guid productLineId;
            if (!Guid.TryParse(ruleClause.SimpleValue, out productLineId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }

            var valueMinimum = this.TryParseDecimal("ValueMinimum", ruleClause.ValueMinimum);

            var valueMaximum = this.TryParseDecimal("ValueMaximum", ruleClause.ValueMaximum);

            // Any CriteriaValue that EqualsIgnoreCase does not match to "quantity" gives the money
            // total, so "Amount" and unexpected values behave alike.
            var isQuantity = ruleClause.CriteriaValue.EqualsIgnoreCase("quantity");
            // The operator is stored as a string and compared with the enum name using ==, so the
            // match is exact and case-sensitive.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                // Lines whose product requires a quote are dropped only when the clause's rule
                // manager is named "Promotion" and count for other rule managers. An order with no
                // matching lines totals 0, which passes only if the range includes 0.
                var productTotal =
                    customerOrder.OrderLines.Where(x => x.Product.ProductLineId == productLineId && !(this.productUtilities.IsQuoteRequired(x.Product) && ruleClause.RuleManager.Name == "Promotion")).Sum(
                        o =>
                        {
                            if (!isQuantity)
                            {
                                // Amount example: 3 ordered at a net unit price of 10 adds 30.
                                return o.QtyOrdered * o.UnitNetPrice;
                            }

                            // Quantity example: 2 ordered in a unit whose QtyPerBaseUnitOfMeasure
                            // is 12 adds 24. If the product has no entry for the line's unit of
                            // measure, the factor falls back to 1 and the line adds 2.
                            return o.QtyOrdered * (o.Product.ProductUnitOfMeasures.FirstOrDefault(x => x.UnitOfMeasure == o.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1);
                        });

                // Both bounds are inclusive: with minimum 10 and maximum 20, totals of 10 and 20
                // pass and 21 fails.
                return productTotal >= valueMinimum && productTotal <= valueMaximum;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                // Totals the lines whose product line differs from the chosen one, with the same
                // quote exclusion, per-line amounts and inclusive range check as the Equals
                // branch.
                var productTotal =
                    customerOrder.OrderLines.Where(x => x.Product.ProductLineId != productLineId && !(this.productUtilities.IsQuoteRequired(x.Product) && ruleClause.RuleManager.Name == "Promotion")).Sum(
                        o =>
                        {
                            if (!isQuantity)
                            {
                                return o.QtyOrdered * o.UnitNetPrice;
                            }

                            return o.QtyOrdered * (o.Product.ProductUnitOfMeasures.FirstOrDefault(x => x.UnitOfMeasure == o.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1);
                        });

                return productTotal >= valueMinimum && productTotal <= valueMaximum;
            }

            throw new ArgumentException("ComparisonOperator must be a Equals or Not Equals, it was " + ruleClause.ComparisonOperator);
        }
    }
}
