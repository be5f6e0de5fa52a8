/*
 * Matches an order's carrier service against one chosen identifier. SimpleValue holds a Guid
 * chosen through a lookup of "ShipVia" objects, and Validate compares it with the order's
 * ShipViaId. Orders with no ShipViaId never match, whichever operator is used. Only EqualTo and
 * NotEqualTo are accepted; any other operator throws.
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

    [DependencyName("OrderCarrierService")]
    public class CriteriaTypeOrderCarrierService : CriteriaTypeBase
    {
        /// <summary>
        /// Used only to look up display labels for the operator choices in ParameterDescriptions.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeOrderCarrierService(IEnumModelProvider enumModelProvider)
        {
            this.EnumModelProvider = enumModelProvider;
        }

        public override string CriteriaObject => "CustomerOrder";

        public override string LookupObject => "ShipVia";

        public override string DisplayName => "Order Carrier Service";

        public override bool RequiresCriteriaObject => false;

        public override bool RequiresCriteriaProperty => false;

        public override bool RequiresCriteriaValue => false;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>
        {
            RuleClauseComparisonOperator.EqualTo,
            RuleClauseComparisonOperator.NotEqualTo
        };

        /// <summary>
        /// Rebuilt on every access. The only value input is SimpleValue, marked as a lookup field.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>
        {
            { "ComparisonOperator", new CriteriaTypeParameter
                {
                    Label = "Select Based On",
                    PossibleValues = ValidRuleClauseComparisonOperators.Select(
                        x => new EnumModel
                        {
                            Value = x.ToString(),
                            Label = this.EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                        }).ToArray()
                }
            },
            { "SimpleValue", new CriteriaTypeParameter
                {
                    Label = "Order Carrier Service",
                    LookupField = true
                }
            }
        };

        /// <summary>
        /// Returns whether the order's ShipViaId equals, or differs from, the Guid in SimpleValue.
        /// An order with no carrier service returns false.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            // A null argument also fails this test and throws ArgumentException.
            if (!(argument is CustomerOrder))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            CustomerOrder order = (CustomerOrder)argument;
            // This check runs before SimpleValue is parsed. An order without a carrier service
            // therefore returns false even for NotEqualTo, and even when SimpleValue is not a
            // valid Guid.
            if (order.ShipViaId == null)
            {
                return false;
            }

            // Guid.TryParse accepts the standard Guid text formats. Anything else, including null
            // or empty text, throws here.
            if (!Guid.TryParse(ruleClause.SimpleValue, out Guid simpleValue))
            {
                throw new ArgumentException($"SimpleValue must be Guid, it was {ruleClause.SimpleValue}");
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.EqualTo.ToString())
            {
                return order.ShipViaId == simpleValue;
            }

            // Example: when ShipViaId is set and differs from SimpleValue, NotEqualTo returns
            // true. An unrecognised operator throws rather than returning false.
            return ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEqualTo.ToString()
                ? order.ShipViaId != simpleValue
                : throw new ArgumentException($"ComparisonOperator is not valid, it was {ruleClause.ComparisonOperator}");
        }
    }
}
