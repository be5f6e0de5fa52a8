/*
 * Rule criterion that checks whether a Product is linked to a given warehouse. It looks for the
 * warehouse id from the clause's SimpleValue among the product's ProductWarehouses rows. The
 * metadata properties and ParameterDescriptions describe the operator and warehouse lookup fields
 * shown for a clause, and Validate evaluates a clause against one product.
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
    [DependencyName("ProductWarehouse")]
    public class CriteriaTypeProductWarehouse : CriteriaTypeBase
    {
        /// <summary>
        /// Read only by ParameterDescriptions, to label each operator choice.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeProductWarehouse(IEnumModelProvider enumModelProvider)
        {
            EnumModelProvider = enumModelProvider;
        }

        public override string CriteriaObject
        {
            get { return "Product"; }
        }

        public override string LookupObject
        {
            get { return "Warehouse"; }
        }

        public override string DisplayName
        {
            get { return "Product in Warehouse"; }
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
        /// No CriteriaValue is needed: the presence of a warehouse link is the whole test, and no
        /// stock or quantity is compared.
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
        /// Operator entries use enum names as Value, so a saved clause holds the strings Validate
        /// expects; the SimpleValue entry is the warehouse lookup.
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
                            Label = "Warehouse",
                            LookupField = true
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Throws ArgumentException for a non-Product argument, for a SimpleValue that is not a
        /// Guid (a null one fails the parse) or for an unknown operator.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is Product product))
            {
                throw new ArgumentException("argument must be of type Product");
            }

            if (!Guid.TryParse(ruleClause.SimpleValue, out var warehouseId))
            {
                throw new ArgumentException("SimpleValue must be Guid, it was " + ruleClause.SimpleValue);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Equals.ToString())
            {
                // Any link row with that WarehouseId counts; e.g. a product with rows for
                // warehouses W1 and W2 matches Equals W2.
                return product.ProductWarehouses.Any(w => w.WarehouseId == warehouseId);
            }

            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.NotEquals.ToString())
            {
                // All over no rows is true, so a product with no warehouse links matches NotEquals
                // and never matches Equals.
                return product.ProductWarehouses.All(w => w.WarehouseId != warehouseId);
            }

            throw new ArgumentException("ComparisonOperator must be a Equals or Not Equals, it was " + ruleClause.ComparisonOperator);
        }
    }
}
