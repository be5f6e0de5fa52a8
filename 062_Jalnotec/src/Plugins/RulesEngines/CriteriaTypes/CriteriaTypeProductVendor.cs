/*
 * Rule criterion that checks which vendor a Product comes from by comparing the product's single
 * VendorId with the vendor id in the clause's SimpleValue. The metadata properties and
 * ParameterDescriptions describe two clause fields, the operator and the vendor lookup, and
 * Validate evaluates a clause against one product.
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
    [DependencyName("ProductVendor")]
    public class CriteriaTypeProductVendor : CriteriaTypeBase
    {
        /// <summary>
        /// Consulted only when ParameterDescriptions builds labels for the operator choices.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeProductVendor(IEnumModelProvider enumModelProvider)
        {
            EnumModelProvider = enumModelProvider;
        }

        public override string CriteriaObject
        {
            get { return "Product"; }
        }

        public override string LookupObject
        {
            get { return "Vendor"; }
        }

        public override string DisplayName
        {
            get { return "Product from Vendor"; }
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
        /// False because the vendor id in SimpleValue is the whole test; Validate never reads
        /// CriteriaValue.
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

        /// <summary>
        /// Returns a new list on each read; the names of its members are the only
        /// ComparisonOperator strings Validate accepts.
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
        /// Operator entries carry the enum name as Value, the exact text Validate compares
        /// ComparisonOperator against. SimpleValue is labelled Vendor and marked as a lookup field.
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
                            Label = "Vendor",
                            LookupField = true
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Checks run in a fixed order: argument type, then the Guid in SimpleValue, then the
        /// operator. Each failure throws ArgumentException instead of returning false.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is Product product))
            {
                throw new ArgumentException("argument must be of type Product");
            }

            if (!Guid.TryParse(ruleClause.SimpleValue, out var vendorId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }

            // Unlike the collection-based criteria, this is a single value comparison, so
            // NotEquals is simply its opposite.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                return product.VendorId == vendorId;
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                return product.VendorId != vendorId;
            }

            // Operators are matched by exact string, so a name with different casing, such as
            // "equals", ends up here.
            throw new ArgumentException("ComparisonOperator must be a Equals or Not Equals, it was " + ruleClause.ComparisonOperator);
        }
    }
}
