/*
 * Checks that CriteriaTypeBase builds working comparisons from a rule clause's stored operator
 * name. A small Order criteria type finds the property by name through reflection. It then asks
 * the base for either a range or a simple comparison expression, wraps the result in a lambda and
 * runs it on the order. A second test expects operators that have no expression to throw. The list
 * helper is expected to match trimmed entries while ignoring case.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.RulesEngine;
    using Jalnotec.Data.Entities;
    using Xunit;

    public class CriteriaTypeBaseTests
    {
        public class Order
        {
            public string ShipCode { get; set; }

            public int LineCount { get; set; }
        }

        /// <summary>A criteria type that checks one property of an Order through the base's comparison expressions.</summary>
        private class OrderCriteriaType : CriteriaTypeBase
        {
            public override string DisplayName => "Order";

            public override bool RequiresCriteriaObject => false;

            public override bool RequiresCriteriaProperty => true;

            public override bool RequiresCriteriaValue => true;

            public override string CriteriaValueLabel => "Value";

            public override bool RequiresValueType => false;

            public override bool RequiresGeocode => false;

            public override bool Validate(RuleClause ruleClause, dynamic argument)
            {
                var parameter = Expression.Parameter(typeof(Order));
                // GetProperty gives null for a name that Order does not have, so a clause naming
                // an unknown property fails here with a NullReferenceException before any
                // expression is built.
                var propertyType = typeof(Order).GetProperty(ruleClause.CriteriaProperty).PropertyType;
                // The operator is stored as the text of the enum name, so Range is recognised by
                // comparing with its ToString(). Every other operator goes to the simple
                // comparison.
                var expression = ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Range.ToString()
                    ? this.CreateRangeExpression(ruleClause, parameter, propertyType)
                    : this.CreateSimpleComparisonExpression(ruleClause, parameter, propertyType);
                // The lambda's parameter is an Order, so the dynamic argument is cast before the
                // call. A non-Order argument throws InvalidCastException at this point. The boxed
                // result is then unboxed to bool.
                return (bool)this.CreateLambdaExpression(typeof(Order), expression, parameter).DynamicInvoke((Order)argument);
            }

            /// <summary>
            /// Exposes the base's list check to the tests through a public method.
            /// </summary>
            public bool InList(RuleClause ruleClause, string value) => this.ListContainsValue(ruleClause, value);
        }

        private static RuleClause Clause(string property, RuleClauseComparisonOperator comparison, string value) =>
            new RuleClause { CriteriaProperty = property, ComparisonOperator = comparison.ToString(), SimpleValue = value };

        [Fact]
        public void StoredOperatorNames_CompareTheProperty()
        {
            var criteriaType = new OrderCriteriaType();
            var order = new Order { ShipCode = "Ground", LineCount = 3 };

            // A new clause stores "Equals", the entity's default operator.
            Assert.True(criteriaType.Validate(new RuleClause { CriteriaProperty = "ShipCode", SimpleValue = "GROUND" }, order));
            // Equals matched GROUND against Ground, so NotEquals with ground is expected to be
            // false: the string comparisons ignore case.
            Assert.False(criteriaType.Validate(Clause("ShipCode", RuleClauseComparisonOperator.NotEquals, "ground"), order));
            // LineCount is an int, so the text "2" has to be converted to the property's type
            // before comparing. The check is 3 > 2, which is true.
            Assert.True(criteriaType.Validate(Clause("LineCount", RuleClauseComparisonOperator.GreaterThan, "2"), order));
            Assert.False(criteriaType.Validate(Clause("LineCount", RuleClauseComparisonOperator.LessThanOrEqual, "2"), order));
            // The range includes its top bound: 3 lies within 1 to 3.
            Assert.True(criteriaType.Validate(new RuleClause { CriteriaProperty = "LineCount", ComparisonOperator = "Range", ValueMinimum = "1", ValueMaximum = "3" }, order));
            // The list is expected to split on semicolons, skip empty entries and trim both the
            // entries and the value. That is how " Ground" matches " ground ".
            Assert.True(criteriaType.InList(new RuleClause { ValueList = "Next Day; ground ;;" }, " Ground"));
        }

        [Fact]
        public void OperatorWithoutExpression_Throws()
        {
            var criteriaType = new OrderCriteriaType();
            var order = new Order { ShipCode = "Ground" };

            // Each call asserts an exact exception type, a plain Exception for Matches and
            // KeyNotFoundException for Contains. Changing how the base reports an operator it
            // cannot handle breaks these lines.
            Assert.Throws<Exception>(() => criteriaType.Validate(Clause("ShipCode", RuleClauseComparisonOperator.Matches, "G*"), order));
            Assert.Throws<KeyNotFoundException>(() => criteriaType.Validate(Clause("ShipCode", RuleClauseComparisonOperator.Contains, "G"), order));
        }
    }
}
