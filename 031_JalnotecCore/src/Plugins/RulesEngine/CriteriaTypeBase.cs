/*
 * Serves as the base of rule-clause criteria types: a subclass states through abstract flags which
 * clause parts it needs and implements Validate, using shared helpers. The string helpers compare
 * trimmed, lower-cased text by equality, by wildcard pattern or by membership in a
 * semicolon-separated ValueList. The expression helpers build a comparison or an inclusive range
 * over the clause's CriteriaProperty, which CreateLambdaExpression compiles into a Func<T, bool>.
 * The parse helpers throw an ArgumentException naming the property when text does not parse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.RulesEngine
{
	public abstract class CriteriaTypeBase : ICriteriaType, IDependency
	{
		public abstract string DisplayName { get; }

		public virtual string LookupObject => string.Empty;

		public abstract bool RequiresCriteriaObject { get; }

		public virtual string CriteriaObject => string.Empty;

		public abstract bool RequiresCriteriaProperty { get; }

		public abstract bool RequiresCriteriaValue { get; }

		public abstract string CriteriaValueLabel { get; }

		public abstract bool RequiresValueType { get; }

		public abstract bool RequiresGeocode { get; }

        /// <summary>
        /// Each read builds a new list of all nine operators, so changing a returned list leaves
        /// later reads alone; a subclass overrides it to offer fewer.
        /// </summary>
        public virtual IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators => new List<RuleClauseComparisonOperator>(){ RuleClauseComparisonOperator.Equal, RuleClauseComparisonOperator.NotEqual, RuleClauseComparisonOperator.LessThan, RuleClauseComparisonOperator.LessThanOrEqual, RuleClauseComparisonOperator.GreaterThan, RuleClauseComparisonOperator.GreaterThanOrEqual, RuleClauseComparisonOperator.Matches, RuleClauseComparisonOperator.Range, RuleClauseComparisonOperator.In };

		public virtual Dictionary<string, CriteriaTypeParameter> ParameterDescriptions => new Dictionary<string, CriteriaTypeParameter>();

        public abstract bool Validate(RuleClause ruleClause, object argument);

        /// <summary>
        /// Regex.Escape turns * and ? into \* and \?, which the replacements make .* and .; every
        /// other character stays literal and the anchors force a whole-string match, so "ab*c?"
        /// becomes "^ab.*c.$".
        /// </summary>
        protected virtual string WildcardToRegex(string pattern)
		{
			return (string) ("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$");
		}

		protected virtual bool ListContainsValue(RuleClause ruleClause, string value)
		{
            // ValueList " Red; blue;;" is split on ';' with empty entries dropped, then trimmed
            // and lower-cased to ["red", "blue"], so the value "BLUE " is found; a null ValueList
            // or value throws a NullReferenceException.
            return ruleClause.ValueList.Split(new char[1]
            {
                ';'
            }, StringSplitOptions.RemoveEmptyEntries).Select<string, string>((Func<string, string>) (v => v.Trim().ToLower())).ToList<string>().Contains(value.ToLower().Trim());
        }

		protected virtual bool WildCardIsMatch(string propertyValue, string simpleValue)
		{
			// Both sides are trimmed and lower-cased first, so " Widget-10 " matches "WID*"
			// through the pattern "^wid.*$".
			return Regex.IsMatch(propertyValue.Trim().ToLower(), this.WildcardToRegex(simpleValue.Trim().ToLower()));
		}

		protected virtual bool StringIsEqual(string propertyValue, string simpleValue)
		{
			// Ignores case and surrounding white space, so " Abc" equals "aBC ".
			return propertyValue.Trim().ToLower() == simpleValue.Trim().ToLower();
		}

		/// <summary>
		/// Builds the type Func&lt;objectType, bool&gt; at run time and compiles the body with its
		/// one parameter, which must be the same ParameterExpression used inside expression; the
		/// caller gets an untyped Delegate.
		/// </summary>
		protected virtual Delegate CreateLambdaExpression(
			Type objectType,
			Expression expression,
			ParameterExpression parameter) =>
            Expression.Lambda(typeof (Func<,>).MakeGenericType(objectType, typeof (bool)), expression, new ParameterExpression[1]
            {
                parameter
            }).Compile();

		protected virtual Expression CreateSimpleComparisonExpression(
			RuleClause ruleClause,
			ParameterExpression parameter,
			Type argumentPropertyType)
		{
			ExpressionType result;
			// The operator text is looked up in expressionOperatorMappings (a missing key throws
			// KeyNotFoundException) and parsed as an ExpressionType; "Matches", "Range" and "in"
			// name no ExpressionType member, so those operators end in this exception.
			if (!Enum.TryParse<ExpressionType>(this.expressionOperatorMappings[ruleClause.ComparisonOperator], out result))
				throw new Exception("Invalid comparison operator");
			MemberExpression left = Expression.Property(parameter, ruleClause.CriteriaProperty);
            ConstantExpression right;
            // Convert.ToDateTime reads the clause text and the zero offset makes its clock time
            // count as UTC.
            if (argumentPropertyType == typeof(DateTimeOffset))
            {
                right = Expression.Constant(new DateTimeOffset(Convert.ToDateTime(ruleClause.SimpleValue), TimeSpan.Zero));
                return Expression.MakeBinary(result, left, right);
            }
            // A constant made from a boxed value has the underlying type, or object when null, so
            // Expression.Convert gives it the nullable type MakeBinary needs; a blank SimpleValue
            // becomes null here and in the next two branches.
            if (argumentPropertyType == typeof(DateTimeOffset?))
            {
                UnaryExpression rightUnaryExpression = Expression.Convert(Expression.Constant((object)(ruleClause.SimpleValue.IsBlank() ? new DateTimeOffset?() : new DateTimeOffset?(new DateTimeOffset(Convert.ToDateTime(ruleClause.SimpleValue), TimeSpan.Zero)))), argumentPropertyType);
                return Expression.MakeBinary(result, left, (Expression)rightUnaryExpression);
            }
            if (argumentPropertyType == typeof(decimal?))
            {
                UnaryExpression rightNullableDecimal = Expression.Convert(Expression.Constant((object)(ruleClause.SimpleValue.IsBlank() ? new Decimal?() : new Decimal?(decimal.Parse(ruleClause.SimpleValue)))), argumentPropertyType);
                return Expression.MakeBinary(result, left, (Expression)rightNullableDecimal);
            }
            if (argumentPropertyType == typeof(Guid?))
            {
                UnaryExpression rightNullableGuid = Expression.Convert(Expression.Constant((object)(ruleClause.SimpleValue.IsBlank() ? new Guid?() : new Guid?(Guid.Parse(ruleClause.SimpleValue)))), argumentPropertyType);
                return Expression.MakeBinary(result, left, (Expression)rightNullableGuid);
            }
            // Any other non-string type goes through Convert.ChangeType, so "5" for an int
            // property becomes the constant 5.
            if (argumentPropertyType != typeof(string))
            {
                right = Expression.Constant(Convert.ChangeType((object)ruleClause.SimpleValue, argumentPropertyType));
                return Expression.MakeBinary(result, left, (Expression)right);
            }
            // Strings compare case-insensitively by lower-casing the clause value and calling
            // ToLower on the property; a null property value makes the compiled delegate throw.
            ConstantExpression loweredArgument = Expression.Constant(Convert.ChangeType((object)ruleClause.SimpleValue.ToLower(), argumentPropertyType));
            MethodCallExpression loweredLeft = Expression.Call(left, typeof(string).GetMethod("ToLower", Type.EmptyTypes));
            return Expression.MakeBinary(result, (Expression)loweredLeft, (Expression)loweredArgument);
        }

		protected virtual Expression CreateRangeExpression(
			RuleClause ruleClause,
			ParameterExpression parameter,
			Type argumentPropertyType)
		{
			MemberExpression left = Expression.Property(parameter, ruleClause.CriteriaProperty);
            // Except for DateTimeOffset, the bound is converted to the underlying type of a
            // nullable but typed as the property's own type, so both sides of each comparison
            // match.
            ConstantExpression right1 = !(argumentPropertyType == typeof(DateTimeOffset)) ? Expression.Constant(Convert.ChangeType((object)ruleClause.ValueMinimum, Nullable.GetUnderlyingType(argumentPropertyType) ?? argumentPropertyType), argumentPropertyType) : Expression.Constant((object)DateTimeOffset.Parse(ruleClause.ValueMinimum));
            BinaryExpression binaryExpressionLeft = Expression.MakeBinary(ExpressionType.GreaterThanOrEqual, left, right1);
            ConstantExpression right2 = !(argumentPropertyType == typeof(DateTimeOffset)) ? Expression.Constant(Convert.ChangeType((object)ruleClause.ValueMaximum, Nullable.GetUnderlyingType(argumentPropertyType) ?? argumentPropertyType), argumentPropertyType) : Expression.Constant((object)DateTimeOffset.Parse(ruleClause.ValueMaximum));
            BinaryExpression binaryExpressionRight = Expression.MakeBinary(ExpressionType.LessThanOrEqual, left, right2);
            // Expression.And on two bools evaluates both sides; with ValueMinimum "10" and
            // ValueMaximum "20", an int property of 10, 15 or 20 passes and 21 fails.
            return Expression.And(binaryExpressionLeft, binaryExpressionRight);
        }

		/// <summary>
		/// Parses under the current culture; "abc" for property "Amount" throws "Amount must be a
		/// decimal, it was abc".
		/// </summary>
		protected virtual decimal TryParseDecimal(string propertyName, string valueString)
		{
            decimal result;
            if (!decimal.TryParse(valueString, out result))
                throw new ArgumentException(propertyName + " must be a decimal, it was " + valueString);
            return result;
        }

		protected virtual int TryParseInt(string propertyName, string valueString)
		{
			int result;
			// NumberStyles.Any with the invariant culture accepts separators, signs and a zero
			// fraction: "1,000" gives 1000 and "2.0" gives 2, while "2.5" fails.
			if (!int.TryParse(valueString, NumberStyles.Any, (IFormatProvider) CultureInfo.InvariantCulture, out result))
				throw new ArgumentException(propertyName + " must be an integer, it was " + valueString);
			return result;
		}

		protected virtual Guid TryParseGuid(string propertyName, string valueString)
		{
            Guid result;
            if (!Guid.TryParse(valueString, out result))
                throw new ArgumentException(propertyName + " must be a Guid, it was " + valueString);
            return result;
        }

        private Dictionary<string, string> expressionOperatorMappings = new Dictionary<string, string>()
        {
            {
                RuleClauseComparisonOperator.Equal.ToString(),
                "Equal"
            },
            {
                RuleClauseComparisonOperator.NotEqual.ToString(),
                "NotEqual"
            },
            {
                RuleClauseComparisonOperator.GreaterThan.ToString(),
                "GreaterThan"
            },
            {
                RuleClauseComparisonOperator.GreaterThanOrEqual.ToString(),
                "GreaterThanOrEqual"
            },
            {
                RuleClauseComparisonOperator.LessThan.ToString(),
                "LessThan"
            },
            {
                RuleClauseComparisonOperator.LessThanOrEqual.ToString(),
                "LessThanOrEqual"
            },
            {
                RuleClauseComparisonOperator.Matches.ToString(),
                "Matches"
            },
            {
                RuleClauseComparisonOperator.Range.ToString(),
                "Range"
            },
            {
                RuleClauseComparisonOperator.In.ToString(),
                "in"
            }
        };
	}
}
