/*
 * Four rule-engine criteria test a CustomerOrder against one rule clause: total shipping weight,
 * ship-to country, ship-to state, and order total. Each class pairs descriptive metadata with a
 * Validate method. The metadata covers the allowed comparison operators and a
 * ParameterDescriptions map that labels each operator through EnumModelProvider. Validate first
 * rejects any argument that is not a CustomerOrder, then computes the order's value and parses the
 * clause's string fields. It matches ComparisonOperator against enum names as strings and throws
 * ArgumentException for any operator it does not handle. The weight criterion loads each line's
 * Product through a unit of work before summing, so it reads the data store as a side effect.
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
    using Jalnotec.Data.Extensions;
    using static Jalnotec.Common.Dependencies.DependencyLocator;

    /// <summary>
    /// Sums the shipping weight of the order's active lines and compares it with one bound, or with
    /// an inclusive minimum and maximum when the operator is Between.
    /// </summary>
    [DependencyName("OrderShippingWeight")]
    public class CriteriaTypeOrderShippingWeight : CriteriaTypeBase
    {
        /// <summary>
        /// Used only to turn each operator into a display label inside ParameterDescriptions.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        /// <summary>
        /// Supplies the per-line active flag and shipping weight that both weight sums depend on.
        /// </summary>
        protected readonly IOrderLineUtilities OrderLineUtilities;

        /// <summary>
        /// Decides whether a line's product needs a quote; such lines can be left out of the weight
        /// sum.
        /// </summary>
        private readonly IProductUtilities productUtilities;

        public CriteriaTypeOrderShippingWeight(IOrderLineUtilities orderLineUtilities, IEnumModelProvider enumModelProvider, IProductUtilities productUtilities)
        {
            this.EnumModelProvider = enumModelProvider;
            this.OrderLineUtilities = orderLineUtilities;
            this.productUtilities = productUtilities;
        }

        /// <summary>
        /// Names the entity this criterion works on; Validate throws for anything other than a
        /// CustomerOrder.
        /// </summary>
        public override string CriteriaObject => "CustomerOrder";

        public override string DisplayName => "Order Shipping Weight";

        /// <summary>
        /// Each Requires flag is false. The clause fields this criterion actually reads are
        /// SimpleValue, ValueMinimum and ValueMaximum, which ParameterDescriptions declares.
        /// </summary>
        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => false;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// A new list is built on every read, so a caller that changes the returned list does not
        /// affect later reads or ParameterDescriptions.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>
        {
            RuleClauseComparisonOperator.GreaterThan,
            RuleClauseComparisonOperator.GreaterThanOrEqualTo,
            RuleClauseComparisonOperator.LessThan,
            RuleClauseComparisonOperator.LessThanOrEqualTo,
            RuleClauseComparisonOperator.Between
        };

        /// <summary>
        /// Keys match the RuleClause fields that Validate reads. SimpleValue applies to the four
        /// single-bound operators, and ValueMinimum/ValueMaximum apply only to Between, mirroring
        /// Validate's branches. The whole map, including one GetLabelFor call per operator, is
        /// rebuilt on every access.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>
        {
            {
                "ComparisonOperator",
                new CriteriaTypeParameter
                {
                    Label = "Select Based On",
                    PossibleValues = ValidRuleClauseComparisonOperators.Select(
                        x => new EnumModel
                        {
                            Value = x.ToString(),
                            Label = EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                        }).ToArray()
                }
            },
            {
                "SimpleValue",
                new CriteriaTypeParameter
                {
                    Label         = "Weight",
                    ValueType     = "number",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                    {
                        RuleClauseComparisonOperator.GreaterThan,
                        RuleClauseComparisonOperator.GreaterThanOrEqualTo,
                        RuleClauseComparisonOperator.LessThan,
                        RuleClauseComparisonOperator.LessThanOrEqualTo,
                    }
                }
            },
            {
                "ValueMinimum",
                new CriteriaTypeParameter
                {
                    Label         = "Minimum Weight",
                    ValueType     = "number",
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
                    Label             = "Maximum Weight",
                    ValueType     = "number",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                    {
                        RuleClauseComparisonOperator.Between
                    }
                }
            }
        };

        /// <summary>
        /// Returns true when the order's weight satisfies the clause. The steps run in a fixed
        /// order: check the type, attach products to lines, sum, parse bounds, then compare.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            // A null argument also fails this type test, so it throws here rather than further
            // down.
            if (!(argument is CustomerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            var customerOrder = (CustomerOrder)argument;

            // The unit of work comes from the static locator rather than the constructor, so each
            // Validate call asks the locator for it afresh.
            var unitOfWork = Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();

            // Lines are grouped by Batch(1000), and each group's product ids go into one
            // WhereContains query. If groups hold at most 1000 lines, an order with 2,500 lines
            // makes three queries.
            foreach (var orderLines in customerOrder.OrderLines.Batch(1000))
            {
                List<OrderLine> lines = orderLines.ToList();
                // ToDictionary keys products by Id so each line finds its product in one lookup.
                // The Include loads ProductUnitOfMeasures in the same query.
                Dictionary<Guid, Product> prodDic = unitOfWork.GetRepository<Product>().GetTable()
                    .Include(o => o.ProductUnitOfMeasures)
                    .WhereContains(o => o.Id, lines.Select(p => p.ProductId)).ToDictionary(o => o.Id, p => p);

                foreach (var line in lines)
                {
                    // This overwrites each line's Product with the freshly loaded entity, so the
                    // quote check below sees it. A ProductId with no matching product makes the
                    // indexer throw KeyNotFoundException.
                    line.Product = prodDic[line.ProductId];
                }
            }

            // A line counts when it is active and either needs no quote or the clause's rule
            // manager is not named "Promotion". Quote-required lines are therefore dropped only
            // for promotions. Example: active line of 2.5, active quote-required line of 4,
            // inactive line of 1. The total is 2.5 under "Promotion" and 6.5 otherwise. An order
            // with no counted lines totals 0.
            var totalWeight = customerOrder.OrderLines.Where(o => this.OrderLineUtilities.GetIsActive(o)
                && (!productUtilities.IsQuoteRequired(o.Product)
                || ruleClause.RuleManager.Name != "Promotion")).Sum(orderLine => this.OrderLineUtilities.GetShippingWeight(orderLine));

            // The value stays 0 for Between, which reads only the minimum and maximum. This lets a
            // Between clause leave SimpleValue empty.
            var value = 0m;

            // SimpleValue is parsed for every operator except Between, including unknown ones,
            // before the final throw is reached.
            if (ruleClause.ComparisonOperator != RuleClauseComparisonOperator.Between.ToString())
            {
                value = TryParseDecimal(nameof(ruleClause.SimpleValue), ruleClause.SimpleValue);
            }

            // Operator matching is an ordinal, case-sensitive string comparison with the enum
            // name, so "greaterthan" matches nothing.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.GreaterThan.ToString())
            {
                return totalWeight > value;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.GreaterThanOrEqualTo.ToString())
            {
                return totalWeight >= value;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.LessThan.ToString())
            {
                return totalWeight < value;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.LessThanOrEqualTo.ToString())
            {
                return totalWeight <= value;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Between.ToString())
            {
                var minimum = TryParseDecimal(nameof(ruleClause.ValueMinimum), ruleClause.ValueMinimum);
                var maximum = TryParseDecimal(nameof(ruleClause.ValueMaximum), ruleClause.ValueMaximum);

                // Both ends are inclusive. With minimum 5 and maximum 10, a weight of 10 passes
                // and 10.01 fails. If the minimum is greater than the maximum, no weight passes.
                return minimum <= totalWeight && totalWeight <= maximum;
            }

            // Reached by any operator string not handled above, such as "EqualTo", or by null.
            throw new ArgumentException("ComparisonOperator is not valid, it was " + ruleClause.ComparisonOperator);
        }

        /// <summary>
        /// Unlike Validate, this excludes quote-required lines whatever the rule manager is. It
        /// does not load products either, so each OrderLine.Product must already be set. Validate
        /// computes its own sum instead of calling this.
        /// </summary>
        public virtual decimal GetTotalWeight(CustomerOrder customerOrder)
        {
            return customerOrder.OrderLines.Where(orderLine => this.OrderLineUtilities.GetIsActive(orderLine) && !productUtilities.IsQuoteRequired(orderLine.Product)).Sum(orderLine => this.OrderLineUtilities.GetShippingWeight(orderLine));
        }
    }

    /// <summary>
    /// Tests whether the order's ship-to country equals, or differs from, the country whose Guid is
    /// stored in SimpleValue.
    /// </summary>
    [DependencyName("OrderShipToCountry")]
    public class CriteriaTypeOrderShipToCountry : CriteriaTypeBase
    {

        /// <summary>
        /// Used only to label the two operators in ParameterDescriptions.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeOrderShipToCountry(IEnumModelProvider enumModelProvider)
        {
            this.EnumModelProvider = enumModelProvider;
        }

        public override string CriteriaObject => "CustomerOrder";

        /// <summary>
        /// Pairs with LookupField on SimpleValue; Validate expects the stored value to be a country
        /// Guid.
        /// </summary>
        public override string LookupObject => "Country";

        public override string DisplayName => "Order Ship To Country";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => false;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// Only equality and inequality make sense for an identifier, so no range operators are
        /// offered.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>()
        {
            RuleClauseComparisonOperator.EqualTo,
            RuleClauseComparisonOperator.NotEqualTo
        };

        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>
        {
            {
                "ComparisonOperator",
                new CriteriaTypeParameter
                {
                    Label = "Select Based On",
                    PossibleValues = ValidRuleClauseComparisonOperators.Select(
                        x => new EnumModel
                        {
                            Value = x.ToString(),
                            Label = EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                        }).ToArray()
                }
            },
            {
                "SimpleValue",
                new CriteriaTypeParameter
                {
                    Label         = "Order Ship To Country",
                    LookupField = true
                }
            }
        };

        /// <summary>
        /// Parses the Guid first and then compares it with ShipTo.CountryId. The order must have
        /// ShipTo set.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is CustomerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            var customerOrder = (CustomerOrder)argument;

            // The initial value is always replaced by TryParse's out value.
            var countryId = new Guid();

            // A null, empty or non-Guid SimpleValue throws here, before the operator is checked. A
            // clause with both a bad value and a bad operator therefore reports the value.
            if (!Guid.TryParse(ruleClause.SimpleValue, out countryId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.EqualTo.ToString())
            {
                return customerOrder.ShipTo.CountryId == countryId;
            }

            // NotEqualTo is the exact negation of EqualTo for the same parsed id.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEqualTo.ToString())
            {
                return customerOrder.ShipTo.CountryId != countryId;
            }

            // Any operator other than the two allowed ones ends here.
            throw new ArgumentException("ComparisonOperator is not valid, it was " + ruleClause.ComparisonOperator);
        }
    }

    /// <summary>
    /// Same shape as the country criterion, but it compares ShipTo.StateId with a state Guid chosen
    /// through the State lookup.
    /// </summary>
    [DependencyName("OrderShipToState")]
    public class CriteriaTypeOrderShipToState : CriteriaTypeBase
    {

        /// <summary>
        /// Used only to label the EqualTo and NotEqualTo operators.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeOrderShipToState(IEnumModelProvider enumModelProvider)
        {
            this.EnumModelProvider = enumModelProvider;
        }

        public override string CriteriaObject => "CustomerOrder";

        public override string LookupObject => "State";

        public override string DisplayName => "Order Ship To State";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => false;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>()
        {
            RuleClauseComparisonOperator.EqualTo,
            RuleClauseComparisonOperator.NotEqualTo
        };

        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>
        {
            {
                "ComparisonOperator",
                new CriteriaTypeParameter
                {
                    Label = "Select Based On",
                    PossibleValues = ValidRuleClauseComparisonOperators.Select(
                        x => new EnumModel
                        {
                            Value = x.ToString(),
                            Label = EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                        }).ToArray()
                }
            },
            {
                "SimpleValue",
                new CriteriaTypeParameter
                {
                    Label         = "Order Ship To State",
                    LookupField = true
                }
            }
        };

        /// <summary>
        /// Throws for a non-order argument or an unparsable SimpleValue. Otherwise it returns the
        /// equality test against ShipTo.StateId, which needs ShipTo set.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is CustomerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            var customerOrder = (CustomerOrder)argument;

            // Overwritten by TryParse; the initial empty Guid is never compared.
            var stateId = new Guid();

            if (!Guid.TryParse(ruleClause.SimpleValue, out stateId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.EqualTo.ToString())
            {
                return customerOrder.ShipTo.StateId == stateId;
            }

            // Returns true for any order whose state id differs from the parsed one.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEqualTo.ToString())
            {
                return customerOrder.ShipTo.StateId != stateId;
            }

            throw new ArgumentException("ComparisonOperator is not valid, it was " + ruleClause.ComparisonOperator);
        }
    }

    /// <summary>
    /// Compares the order's subtotal with order-level discounts applied against one bound, or
    /// against an inclusive range for Between.
    /// </summary>
    [DependencyName("OrderTotal")]
    public class CriteriaTypeOrderTotal : CriteriaTypeBase
    {
        protected readonly IEnumModelProvider EnumModelProvider;
        /// <summary>
        /// Provides the single monetary figure that every comparison in Validate uses.
        /// </summary>
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;

        public CriteriaTypeOrderTotal(ICustomerOrderUtilities customerOrderUtilities, IEnumModelProvider enumModelProvider)
        {
            this.EnumModelProvider = enumModelProvider;
            this.CustomerOrderUtilities = customerOrderUtilities;
        }

        public override string CriteriaObject => "CustomerOrder";

        public override string DisplayName => "Order Total";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => false;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// The same five operators as the weight criterion, so both share one parameter layout.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>()
        {
            RuleClauseComparisonOperator.GreaterThan,
            RuleClauseComparisonOperator.GreaterThanOrEqualTo,
            RuleClauseComparisonOperator.LessThan,
            RuleClauseComparisonOperator.LessThanOrEqualTo,
            RuleClauseComparisonOperator.Between
        };

        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>
        {
            {
                "ComparisonOperator",
                new CriteriaTypeParameter
                {
                    Label = "Select Based On",
                    PossibleValues = ValidRuleClauseComparisonOperators.Select(
                        x => new EnumModel
                        {
                            Value = x.ToString(),
                            Label = EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                        }).ToArray()
                }
            },
            {
                "SimpleValue",
                new CriteriaTypeParameter
                {
                    Label         = "Order Total",
                    ValueType     = "number",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                    {
                        RuleClauseComparisonOperator.GreaterThan,
                        RuleClauseComparisonOperator.GreaterThanOrEqualTo,
                        RuleClauseComparisonOperator.LessThan,
                        RuleClauseComparisonOperator.LessThanOrEqualTo
                    }
                }
            },
            {
                "ValueMinimum",
                new CriteriaTypeParameter
                {
                    Label         = "Minimum Order Total",
                    ValueType     = "number",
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
                    Label             = "Maximum Order Total",
                    ValueType         = "number",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                    {
                        RuleClauseComparisonOperator.Between
                    }
                }
            }
        };

        /// <summary>
        /// Computes the total once, then branches. Between is handled first so that SimpleValue is
        /// parsed only for single-bound operators.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is CustomerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            var customerOrder = (CustomerOrder)argument;

            // The value compared is whatever GetOrderSubtotalWithOrderDiscounts returns for this
            // order.
            var total = CustomerOrderUtilities.GetOrderSubtotalWithOrderDiscounts(customerOrder);

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Between.ToString())
            {
                var minimum = TryParseDecimal(nameof(ruleClause.ValueMinimum), ruleClause.ValueMinimum);
                var maximum = TryParseDecimal(nameof(ruleClause.ValueMaximum), ruleClause.ValueMaximum);

                // Inclusive at both ends. With a range of 50 to 100, totals of 50 and 100 pass and
                // 100.01 fails.
                return minimum <= total && total <= maximum;
            }

            // Because Between has already returned, an unknown operator still parses SimpleValue
            // before reaching the final throw.
            var value = TryParseDecimal(nameof(ruleClause.SimpleValue), ruleClause.SimpleValue);

            // Each branch compares decimals, so a total of 99.995 fails a GreaterThanOrEqualTo
            // clause of 100.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.GreaterThan.ToString())
            {
                return total > value;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.GreaterThanOrEqualTo.ToString())
            {
                return total >= value;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.LessThan.ToString())
            {
                return total < value;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.LessThanOrEqualTo.ToString())
            {
                return total <= value;
            }

            // Reached only by an operator outside the five allowed, for example "EqualTo" or null.
            throw new ArgumentException("ComparisonOperator is not valid, it was " + ruleClause.ComparisonOperator);
        }
    }
}
