/*
 * Rule criterion that tests one named property of any argument object against the clause. For list
 * and wildcard operators, a string property is lowered and checked directly. Other operators
 * become an expression tree over the argument's runtime type, which is compiled into a Func
 * delegate returning bool and invoked. Between builds an inclusive range test, and the remaining
 * operators become a single binary comparison.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using JalnoTec.Model;
using JalnoTec.Model.Attributes.Dependency;
using JalnoTec.Model.EnumTypes;
using Jalnotec.Plugins.RulesEngine;

namespace Jalnotec.Core.Plugins.CriteriaTypes
{
	[DependencyName("Object")]
	public class CriteriaTypeObject : CriteriaTypeBase
	{
		public override string DisplayName => "Object";

		public override bool RequiresCriteriaObject => true;

		public override bool RequiresCriteriaProperty => true;

		public override bool RequiresCriteriaValue => false;

		public override string CriteriaValueLabel => string.Empty;

		public override bool RequiresValueType => false;

		public override bool RequiresGeocode => false;

		public override bool Validate(RuleClause ruleClause, object argument)
		{
			if (argument == null)
				return false;

			Type objectType = argument.GetType();
			ParameterExpression parameter = Expression.Parameter(objectType);

			// The lookup uses the argument's runtime type and the exact, case-sensitive property
			// name, so a misspelt or differently cased name makes the clause pass.
			var targetProperty = objectType.GetProperty(ruleClause.CriteriaProperty);

			if (targetProperty == null)
			{
				// there is no target property, so the rule is treated as passed
				return true;
			}

			Type argumentPropertyType = targetProperty.PropertyType;

			var argumentValue = objectType.GetProperty(ruleClause.CriteriaProperty).GetValue(argument);

			bool targetIsString = argumentValue is string || (argumentValue == null && argumentPropertyType == typeof(string));

			// String values are lowered here so list and wildcard checks ignore case; a null
			// string property counts as string and does not match below.
			string argStringValue = targetIsString ? (argumentValue as string)?.ToLower() : null;

			if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.IsOneOf)
			{
				// List and wildcard operators work only on strings; on any other property type
				// they throw instead of failing the clause.
				if (!targetIsString)
					throw new Exception($"List cannot be used with non string property {ruleClause.CriteriaProperty}");

				return argStringValue != null && ListContainsValue(ruleClause, argStringValue);
			}

			if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Matches)
			{
				if (!targetIsString)
					throw new Exception($"Matches cannot be used with non string property {ruleClause.CriteriaProperty}");

				return argStringValue != null && WildCardIsMatch(argStringValue, ruleClause.SimpleValue);
			}

			Expression comparison;

			if (ruleClause.ComparisonOperator == RuleClauseComparisonOperator.Between)
			{
				comparison = this.CreateRangeExpression(ruleClause, parameter, argumentPropertyType);
			}
			else
			{
				comparison = this.CreateSimpleComparisonExpression(ruleClause, parameter, argumentPropertyType);
			}

			// A new delegate is built and compiled on each Validate call, and DynamicInvoke
			// returns the boxed comparison result, which is unboxed here to bool.
			Delegate lambdaMyself = this.CreateLambdaExpression(objectType, comparison, parameter);
			return (bool)lambdaMyself.DynamicInvoke(argument);
		}

		protected virtual Delegate CreateLambdaExpression(Type objectType, Expression expression, ParameterExpression parameter)
		{
			// Closes the open Func type over the runtime argument type, so for a UserProfile
			// argument the delegate takes a UserProfile and returns bool.
			Type delegateType = typeof(Func<,>);
			var type = delegateType.MakeGenericType(objectType, typeof(bool));
			LambdaExpression lambda = Expression.Lambda(type, expression, new[] { parameter });

			return lambda.Compile();
		}

		protected virtual Expression CreateSimpleComparisonExpression(RuleClause ruleClause, ParameterExpression parameter, Type argumentPropertyType)
		{
			ExpressionType expressionType;
			// The operator is translated through the ExpressionOperatorMappings table into an
			// ExpressionType name, and a name that does not parse throws.
			if (!Enum.TryParse(this.ExpressionOperatorMappings[ruleClause.ComparisonOperator], out expressionType))
			{
				throw new Exception("Invalid comparison operator");
			}

			MemberExpression left = Expression.Property(parameter, ruleClause.CriteriaProperty);

			// For a nullable property, SimpleValue is converted to the underlying type and the
			// constant is then typed as the nullable type, since MakeBinary needs matching operand
			// types; an int? property with SimpleValue 5 gets an int? constant holding 5.
			if (argumentPropertyType != typeof(string))
			{
				// SimpleValue is converted with Convert.ChangeType using the current culture, and
				// that conversion throws for enum property types.
				var right = Expression.Constant(Convert.ChangeType(ruleClause.SimpleValue, Nullable.GetUnderlyingType(argumentPropertyType) ?? argumentPropertyType), argumentPropertyType);
				return Expression.MakeBinary(expressionType, left, right);
			}

			// For strings both sides are lowered, so if the mapping gives Equal, a Name of Alice
			// against SimpleValue ALICE compares alice with alice and passes.
			var lowerRight = Expression.Constant(Convert.ChangeType(ruleClause.SimpleValue.ToLower(), argumentPropertyType));

			var toLowerMethod = typeof(string).GetMethod("ToLower", Type.EmptyTypes);
			var lowercaseExpression = Expression.Call(left, toLowerMethod);
			return Expression.MakeBinary(expressionType, lowercaseExpression, lowerRight);
		}

		protected virtual Expression CreateRangeExpression(RuleClause ruleClause, ParameterExpression parameter, Type argumentPropertyType)
		{
			MemberExpression left = Expression.Property(parameter, ruleClause.CriteriaProperty);
			// Both bounds are joined with And, which evaluates both sides for bool operands; with
			// bounds 10 and 20 on an int property, 10 and 20 pass and 21 fails.
			var rangeMinimumValue = Expression.Constant(Convert.ChangeType(ruleClause.ValueMinimum, argumentPropertyType));
			BinaryExpression minBinaryExpression = Expression.MakeBinary(ExpressionType.GreaterThanOrEqual, left, rangeMinimumValue);

			var rangeMaximumValue = Expression.Constant(Convert.ChangeType(ruleClause.ValueMaximum, argumentPropertyType));
			BinaryExpression maxBinaryExpression = Expression.MakeBinary(ExpressionType.LessThanOrEqual, left, rangeMaximumValue);

			return Expression.And(minBinaryExpression, maxBinaryExpression);
		}
	}
}
