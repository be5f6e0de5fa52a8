/*
 * Evaluates a rule clause against one public property of an arbitrary object, and adds two
 * Customer variants that restrict the check to bill-to or ship-to customers. Validate looks up the
 * property by name, ignoring case, and takes one of two paths. ContainedIn and Matches read the
 * value directly as a lowercased string and pass it to the base class's list and wildcard helpers.
 * All other operators use an expression built by the base class, compiled into a delegate and
 * cached on the RuleClause, so later evaluations of the same clause reuse it. The subclasses check
 * the argument type and customer flags before they delegate to this logic.
 */
namespace Jalnotec.Plugins.RulesEngines.CriteriaTypes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.RulesEngine;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    [DependencyName("Object")]
    public class CriteriaTypeObject : CriteriaTypeBase
    {
        /// <summary>
        /// Used by ParameterDescriptions to look up display labels for the comparison operator
        /// choices.
        /// </summary>
        protected readonly IEnumModelProvider EnumModelProvider;

        public CriteriaTypeObject(IEnumModelProvider enumModelProvider)
        {
            this.EnumModelProvider = enumModelProvider;
        }

        public override string DisplayName => "Object";

        public override bool RequiresCriteriaObject => true;

        public override bool RequiresCriteriaProperty => true;

        public override bool RequiresCriteriaValue => false;

        public override string CriteriaValueLabel => string.Empty;

        public override bool RequiresValueType => false;

        public override bool RequiresGeocode => false;

        /// <summary>
        /// ContainedIn and Matches run on the string path in Validate. EqualTo, NotEqualTo and
        /// Between go through the compiled delegate.
        /// </summary>
        public override IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>
        {
            RuleClauseComparisonOperator.EqualTo,
            RuleClauseComparisonOperator.NotEqualTo,
            RuleClauseComparisonOperator.ContainedIn,
            RuleClauseComparisonOperator.Matches,
            RuleClauseComparisonOperator.Between
        };

        /// <summary>
        /// AvailableComparisonOperators ties each input to the operators it serves. ValueList is
        /// used only for ContainedIn; SimpleValue for EqualTo, NotEqualTo and Matches; and
        /// ValueMinimum and ValueMaximum only for Between. The dictionary is rebuilt on every
        /// access.
        /// </summary>
        public override Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>
        {
            { "CriteriaProperty", new CriteriaTypeParameter { Label = "Source Data Field" } },
            {
                "ComparisonOperator",
                new CriteriaTypeParameter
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
            {
                "ValueList",
                new CriteriaTypeParameter
                {
                    Label = "Value List",
                    ToolTip = "Enter a semicolon separated list of values to match on. Values larger than 2048 characters cannot be used. Please split large lists into multiple rules.",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                {
                    RuleClauseComparisonOperator.ContainedIn
                }
                }
            },
            {
                "SimpleValue",
                new CriteriaTypeParameter
                {
                    Label = "Property value",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                {
                    RuleClauseComparisonOperator.EqualTo,
                    RuleClauseComparisonOperator.NotEqualTo,
                    RuleClauseComparisonOperator.Matches
                },
                    ComparisonOperatorTooltips = new Dictionary<RuleClauseComparisonOperator, string>
                {
                    { RuleClauseComparisonOperator.Matches, "An asterisk '*' can be used to match any number of characters and a question mark '?' can be used to match a single character. This is similar to Windows wildcards." }
                }
                }
            },
            {
                "ValueMinimum",
                new CriteriaTypeParameter
                {
                    Label = "Minimum Value",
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
                    Label = "Maximum Value",
                    ValueType = "number",
                    AvailableComparisonOperators = new List<RuleClauseComparisonOperator>
                {
                    RuleClauseComparisonOperator.Between
                }
                }
            }
        };

        /// <summary>
        /// Returns false when there is no argument or no matching property. Throws when ContainedIn
        /// or Matches is used on a non-string property. Otherwise returns the result of the cached
        /// or newly built comparison delegate.
        /// </summary>
        public override bool Validate(RuleClause ruleClause, object argument)
        {
            // The Customer subclasses throw on null before they reach this check, so only direct
            // use of this class returns false here.
            if (argument == null)
            {
                return false;
            }

            Type argumentType = argument.GetType();
            // The lookup ignores case and finds only public instance properties. For example, a
            // CriteriaProperty of "customername" finds a property named CustomerName.
            PropertyInfo argumentProperty = argumentType.GetProperty(
                ruleClause.CriteriaProperty,
                BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);

            // A property name that does not exist makes the clause fail quietly rather than throw.
            if (argumentProperty == null)
            {
                return false;
            }

            // The operator is compared by its enum name as a string, so the stored text must match
            // the name exactly.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.ContainedIn.ToString())
            {
                string stringValue = this.GetArgumentStringValue(argument, argumentProperty, out bool argumentIsString);
                // A null value of a string property counts as string here, so it does not match
                // for ContainedIn and Matches.
                if (!argumentIsString)
                {
                    throw new Exception($"List cannot be used with non string property {ruleClause.CriteriaProperty}");
                }

                // The value passed to ListContainsValue has already been lowercased by
                // GetArgumentStringValue.
                return stringValue != null && this.ListContainsValue(ruleClause, stringValue);
            }

            // As with ContainedIn, this path never uses or fills the cached RuleDelegate.
            if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Matches.ToString())
            {
                string stringValue = this.GetArgumentStringValue(argument, argumentProperty, out bool argumentIsString);
                if (!argumentIsString)
                {
                    throw new Exception($"Matches cannot be used with non string property {ruleClause.CriteriaProperty}");
                }

                // Only the argument side is lowercased here; SimpleValue is passed to
                // WildCardIsMatch as stored.
                return stringValue != null && this.WildCardIsMatch(stringValue, ruleClause.SimpleValue);
            }

            // The delegate is built from the argument's runtime type and the clause's operator on
            // the first call, then stored on the clause. Later calls reuse it without rebuilding.
            if (ruleClause.RuleDelegate == null)
            {
                ParameterExpression valueExpression = Expression.Parameter(argumentType);
                Type propertyType = argumentProperty.PropertyType;

                // Between uses the range expression, which reads ValueMinimum and ValueMaximum
                // according to ParameterDescriptions. Every other operator on this path uses the
                // simple comparison.
                Expression comparisonExpression = ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Between.ToString() ? this.CreateRangeExpression(ruleClause, valueExpression, propertyType) : this.CreateSimpleComparisonExpression(ruleClause, valueExpression, propertyType);
                ruleClause.RuleDelegate = this.CreateLambdaExpression(argumentType, comparisonExpression, valueExpression);
            }

            // DynamicInvoke goes through reflection on each call. The cast assumes the built
            // lambda returns bool.
            return (bool)ruleClause.RuleDelegate.DynamicInvoke(argument);
        }

        /// <summary>
        /// Reads the property value once. argumentIsString reports whether the value counts as a
        /// string, and the return value is the lowercased string or null.
        /// </summary>
        private string GetArgumentStringValue(object argument, PropertyInfo argumentProperty, out bool argumentIsString)
        {
            object argumentValue = argumentProperty.GetValue(argument);
            // For example, an object-typed property holding "ABC" gives true and "abc". A string
            // property holding null gives true and null. An int property holding 5 gives false and
            // null.
            argumentIsString = argumentValue is string || (argumentValue == null && argumentProperty.PropertyType == typeof(string));
            return !argumentIsString ? null : (argumentValue as string)?.ToLower();
        }
    }

    /// <summary>
    /// Applies the object comparison to a Customer only when that customer is a bill-to.
    /// </summary>
    [DependencyName("ObjectBillTo")]
    public class CriteriaTypeObjectBillTo : CriteriaTypeObject
    {
        public CriteriaTypeObjectBillTo(IEnumModelProvider enumModelProvider)
            : base(enumModelProvider)
        {
        }

        public override string CriteriaObject => "Customer";

        public override string DisplayName => "Customer Bill To Fields";

        public override bool Validate(RuleClause ruleClause, object argument)
        {
            // A null argument fails this test and throws, so the base class's null check is never
            // reached from here.
            if (!(argument is Customer))
            {
                throw new ArgumentException("argument must be of type Customer");
            }

            Customer customer = (Customer)argument;
            // For a rule manager named "Product Visibility", the customer must be the current site
            // context's bill-to. If that bill-to is null, the Ids differ and the method returns
            // false.
            if (ruleClause.RuleManager?.Name == "Product Visibility" && customer.Id != SiteContext.Current.BillTo?.Id)
            {
                return false;
            }

            // The && short-circuits, so the property comparison never runs for a customer that is
            // not a bill-to.
            return customer.IsBillTo && base.Validate(ruleClause, argument);
        }
    }

    /// <summary>
    /// Mirrors the bill-to variant, using IsShipTo and the current site context's ship-to instead.
    /// </summary>
    [DependencyName("ObjectShipTo")]
    public class CriteriaTypeObjectShipTo : CriteriaTypeObject
    {
        public CriteriaTypeObjectShipTo(IEnumModelProvider enumModelProvider)
            : base(enumModelProvider)
        {
        }

        public override string CriteriaObject => "Customer";

        public override string DisplayName => "Customer Ship To Fields";

        public override bool Validate(RuleClause ruleClause, object argument)
        {
            if (!(argument is Customer))
            {
                throw new ArgumentException("argument must be of type Customer");
            }

            Customer customer = (Customer)argument;
            // If the current ship-to is null, no customer passes for a "Product Visibility" rule
            // manager.
            if (ruleClause.RuleManager?.Name == "Product Visibility" && customer.Id != SiteContext.Current.ShipTo?.Id)
            {
                return false;
            }

            return customer.IsShipTo && base.Validate(ruleClause, argument);
        }
    }
}
