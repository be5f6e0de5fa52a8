/*
 * Rule criterion that matches a Product by one of its attribute values. A clause names an
 * attribute type id in SimpleValue and an expected text in CriteriaValue, and Validate looks for
 * an AttributeValues row that has both. The metadata properties tell the rule editor which clause
 * fields to show. ParameterDescriptions labels those fields and lists the two operators Validate
 * accepts, using EnumModelProvider for the display labels.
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
    [DependencyName("ProductAttributes")]
    public class CriteriaTypeProductAttributes : CriteriaTypeBase
    {
        /// <summary>
        /// Used only by ParameterDescriptions to turn each operator into a display label; Validate
        /// never touches it.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeProductAttributes(IEnumModelProvider enumModelProvider)
        {
            EnumModelProvider = enumModelProvider;
        }

        public override string CriteriaObject
        {
            get { return "Product"; }
        }

        public override string LookupObject
        {
            get { return "AttributeType"; }
        }

        public override string DisplayName
        {
            get { return "Product Attributes"; }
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
        /// True here, unlike the category, vendor and warehouse criteria in this folder, because
        /// the expected attribute text travels in CriteriaValue.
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
        /// Built fresh on each read; the names of these two members are the only operator strings
        /// Validate accepts, and anything else throws.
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
        /// Keys come from nameof on RuleClause, so they follow property renames. Each operator's
        /// Value is its enum name, the same string Validate compares ComparisonOperator against, so
        /// the editor's choices and the evaluator stay in step.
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
                            Label = "Attribute Type",
                            LookupField = true
                        }
                    },
                    {
                        nameof(RuleClause.CriteriaValue), new CriteriaTypeParameter
                        {
                            Label = "Attribute Value"
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Throws ArgumentException rather than returning false in three cases, checked in this
        /// order: a non-Product argument, an unparsable SimpleValue (a null one fails the parse)
        /// and an unknown operator.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is Product product))
            {
                throw new ArgumentException("argument must be of type Product");
            }

            if (!Guid.TryParse(ruleClause.SimpleValue, out var attributeTypeId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }

            var attributeValue = ruleClause.CriteriaValue;

            // A match needs one attribute row with both the type id and a case-sensitive,
            // string-equal value; e.g. a row (type T, "Red") matches Equals T/"Red" but not
            // T/"red".
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                return product.AttributeValues.Any(x => x.AttributeTypeId == attributeTypeId && x.Value == attributeValue);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                // This is the plain negation of the Equals test, so it is also true when the
                // product has no row for that attribute type or no attribute values at all.
                return !product.AttributeValues.Any(x => x.AttributeTypeId == attributeTypeId && x.Value == attributeValue);
            }

            throw new ArgumentException("ComparisonOperator must be a Equals or Not Equals, it was " + ruleClause.ComparisonOperator);
        }
    }
}
