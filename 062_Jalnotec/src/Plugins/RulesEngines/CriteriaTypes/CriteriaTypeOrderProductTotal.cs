/*
 * Decides whether a customer order's subtotal, taken from
 * ICustomerOrderUtilities.GetOrderSubTotal, compares as configured with a number. With Between,
 * the subtotal is checked against ValueMinimum and ValueMaximum, both inclusive. The four other
 * operators compare it with the number in SimpleValue. ParameterDescriptions tells the rule editor
 * which fields go with which operator, and Validate reads those same fields.
 */
namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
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

    [DependencyName("OrderProductTotal")]
    public class CriteriaTypeOrderProductTotal : CriteriaTypeBase
    {
        protected readonly IEnumModelProvider EnumModelProvider;
        /// <summary>
        /// Every comparison in Validate uses the order subtotal from this service.
        /// </summary>
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;

        public CriteriaTypeOrderProductTotal(ICustomerOrderUtilities customerOrderUtilities, IEnumModelProvider enumModelProvider)
        {
            this.EnumModelProvider = enumModelProvider;
            this.CustomerOrderUtilities = customerOrderUtilities;
        }

        public override string CriteriaObject =>  "CustomerOrder" ; 

        public override string DisplayName => "Order Product Total";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        /// <summary>
        /// No CriteriaValue is needed because the number to compare comes from SimpleValue or from
        /// the two bounds.
        /// </summary>
        public override bool RequiresCriteriaValue => false;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// Validate handles only these five operators and throws for any other value.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators
        {
            get
            {
                return new List<RuleClauseComparisonOperator>
                       {
                           RuleClauseComparisonOperator.GreaterThan, 
                           RuleClauseComparisonOperator.GreaterThanOrEqual, 
                           RuleClauseComparisonOperator.LessThan, 
                           RuleClauseComparisonOperator.LessThanOrEqual, 
                           RuleClauseComparisonOperator.Between
                       };
            }
        }

        /// <summary>
        /// AvailableComparisonOperators links SimpleValue to the four single-number operators and
        /// links the two bounds to Between, which matches the fields Validate parses for each
        /// operator.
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
                          Label = "Product Total",
                          ValueType = "number",
                          AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                                                        {
                                                            RuleClauseComparisonOperator.GreaterThan, 
                                                            RuleClauseComparisonOperator.GreaterThanOrEqual, 
                                                            RuleClauseComparisonOperator.LessThan, 
                                                            RuleClauseComparisonOperator.LessThanOrEqual, 
                                                        }
                        }
                    }, 
                    {
                      "ValueMinimum",
                      new CriteriaTypeParameter
                        {
                          Label = "Minimum Product Total",
                          ValueType = "number",
                          AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                                                        {
                                                            RuleClauseComparisonOperator.Between
                                                        }
                        }
                    }, 
                    {
                      "ValueMaximum",
                      new CriteriaTypeParameter
                        {
                          Label = "Maximum Product Total",
                          ValueType = "number",
                          AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                                                        {
                                                            RuleClauseComparisonOperator.Between
                                                        }
                        }
                    }
                  };
            }
        }

        /// <summary>
        /// Throws ArgumentException when the argument is null or not a CustomerOrder, or when the
        /// operator is not one of the five supported names.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            var customerOrder = argument as CustomerOrder;
            if (customerOrder == null)
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }
          // The subtotal is computed once, before the operator is checked, and every branch uses
          // it.
          decimal productSubtotal = this.CustomerOrderUtilities.GetOrderSubTotal(customerOrder);
          // Between is checked first, so Between rules never need a SimpleValue and only the other
          // operators parse it.
          if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Between.ToString())
          {
             var valueMinimum = this.TryParseDecimal("ValueMinimum", ruleClause.ValueMinimum);
            var valueMaximum = this.TryParseDecimal("ValueMaximum", ruleClause.ValueMaximum);;

            // Inclusive on both ends: a subtotal of 150 passes for bounds 100 and 150 but fails
            // for bounds 100 and 149.99.
            return valueMinimum <= productSubtotal &&
                productSubtotal <= valueMaximum;
          }
          // Every operator other than Between parses this value, before the operator itself is
          // matched.
          decimal productTotal = this.TryParseDecimal("SimpleValue", ruleClause.SimpleValue);
          
          // Example with a subtotal of 150 and a SimpleValue of 150: GreaterThan and LessThan give
          // false, while GreaterThanOrEqual and LessThanOrEqual give true.
          if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.GreaterThan.ToString())
          {
              return productSubtotal > productTotal;
          }

          if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.GreaterThanOrEqual.ToString())
          {
              return productSubtotal >= productTotal;
          }

          if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.LessThan.ToString())
          {
              return productSubtotal < productTotal;
          }

          if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.LessThanOrEqual.ToString())
          {
              return productSubtotal <= productTotal;
          }

          // Reached for Equals, NotEquals or any other string that this type does not handle.
          throw new ArgumentException("ComparisonOperator is not valid, it was " + ruleClause.ComparisonOperator);
        }
    }
}
