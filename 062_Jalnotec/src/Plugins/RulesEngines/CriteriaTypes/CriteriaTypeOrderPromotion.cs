/*
 * Decides whether one chosen promotion is, or is not, among a list of promotions passed in as a
 * List<Promotion>. SimpleValue holds the Id of the promotion picked through the Promotion lookup,
 * and the AnyOf or NotAnyOf operator chooses which test to run. ParameterDescriptions offers only
 * those two operators and the lookup field, and Validate reads the same two clause fields.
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

    [DependencyName("OrderPromotion")]
    public class CriteriaTypeOrderPromotion : CriteriaTypeBase
    {
        /// <summary>
        /// Used only to label the operator choices in ParameterDescriptions.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;
        
        public CriteriaTypeOrderPromotion(IEnumModelProvider enumModelProvider)
        {
            this.EnumModelProvider = enumModelProvider;
        }

        public override string CriteriaObject
        {
            get { return "Promotion"; }
        }

        public override string LookupObject
        {
            get { return "Promotion"; }
        }

        public override string DisplayName
        {
            get { return "Order Promotion"; }
        }

        public override bool RequiresCriteriaObject
        {
            get { return false; }
        }

        public override bool RequiresCriteriaProperty
        {
            get { return false; }
        }

        public override bool RequiresCriteriaValue
        {
            get { return false; }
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
        /// Returns true, and to match this, Validate accepts a List&lt;Promotion&gt; rather than a
        /// single object.
        /// </summary>
        public override bool IsCriteriaObjectList
        {
            get { return true; }
        }

        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators
        {
            get
            {
                return new List<RuleClauseComparisonOperator>
                       {
                          RuleClauseComparisonOperator.AnyOf,
                          RuleClauseComparisonOperator.NotAnyOf
                           };
            }
        }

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
                          Label = "Promotion",
                          LookupField = true
                        }
                    }
                  };
            }
        }

        /// <summary>
        /// Throws ArgumentException when the argument is not a List&lt;Promotion&gt;, SimpleValue
        /// is not a Guid, or the operator is neither AnyOf nor NotAnyOf.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            // The is test passes only for a List<Promotion> or a subclass of it, so null, an array
            // or any other IEnumerable<Promotion> is rejected.
            if (!(argument is List<Promotion>))
            {
                throw new ArgumentException("argument must be of type CustomerOrder");
            }

            var promotions = (List<Promotion>)argument;

            Guid promotionId;
            if (!Guid.TryParse(ruleClause.SimpleValue, out promotionId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.AnyOf.ToString())
            {
                // True when at least one promotion has the chosen Id, so an empty list gives
                // false.
                return promotions.Any(x => x.Id == promotionId);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotAnyOf.ToString())
            {
                // True when no promotion has the chosen Id, so an empty list gives true. For the
                // same list, AnyOf and NotAnyOf always give opposite results.
                return promotions.All(x => x.Id != promotionId);
            }

            throw new ArgumentException("ComparisonOperator is not valid, it was " + ruleClause.ComparisonOperator);
        }
    }
}
