/*
 * Rule criterion that checks whether a Product is directly assigned to the category whose id is
 * carried in the clause's SimpleValue. Only the product's own Categories collection is examined,
 * so subcategories do not count; the branch criterion handles those. The metadata properties and
 * ParameterDescriptions describe the two clause fields the editor shows, and Validate evaluates a
 * clause against one product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    [DependencyName("ProductCategory")]
    public class CriteriaTypeProductCategory : CriteriaTypeBase
    {
        /// <summary>
        /// Read only while building the operator choices in ParameterDescriptions.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeProductCategory(IEnumModelProvider enumModelProvider)
        {
            EnumModelProvider = enumModelProvider;
        }

        public override string CriteriaObject
        {
            get { return "Product"; }
        }

        public override string LookupObject
        {
            get { return "Category"; }
        }

        public override string DisplayName
        {
            get { return "Product in Category"; }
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
        /// False because the category id in SimpleValue alone decides the match; Validate never
        /// reads CriteriaValue.
        /// </summary>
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
        /// Has two entries only, matching the two clause fields Validate reads. The operator Values
        /// are enum names, the exact strings Validate compares against.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions
        {
            get
            {
                return new Dictionary<string, CriteriaTypeParameter>
                {
                    {
                        nameof(RuleClause.ComparisonOperator), new CriteriaTypeParameter
                        {
                            Label = "Select Based On",
                            PossibleValues = ValidRuleClauseComparisonOperators.Select(x => new EnumModel
                            {
                                Value = x.ToString(),
                                Label = EnumModelProvider.GetLabelFor(typeof(RuleClauseComparisonOperator), x)
                            }).ToArray()
                        }
                    },
                    {
                        nameof(RuleClause.SimpleValue), new CriteriaTypeParameter
                        {
                            Label = "Category",
                            LookupField = true
                        }
                    }
                };
            }
        }

        /// <summary>
        /// The argument type is checked before the Guid parse, and both before the operator, so a
        /// bad argument is reported first even if the operator is also invalid.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is Product product))
            {
                throw new ArgumentException("argument must be of type Product");
            }

            if (!Guid.TryParse(ruleClause.SimpleValue, out var categoryId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }

            // Checks direct membership only: a product filed in a child of the chosen category
            // does not match.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                return product.Categories.Any(c => c.Id == categoryId);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                // All over an empty Categories list is true, so a product with no categories
                // passes NotEquals and fails Equals.
                return product.Categories.All(c => c.Id != categoryId);
            }

            throw new ArgumentException("ComparisonOperator must be a Equals or Not Equals, it was " + ruleClause.ComparisonOperator);
        }
    }
}
