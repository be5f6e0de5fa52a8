/*
 * Base for rule-clause criteria types. Subclasses declare what a clause needs and implement
 * Validate, and the protected helpers turn the clause's stored strings into typed checks. A
 * clause's ComparisonOperator name is looked up in the operator table and parsed to an
 * ExpressionType. CreateSimpleComparisonExpression or CreateRangeExpression then builds a
 * predicate over the clause's CriteriaProperty. CreateLambdaExpression compiles that predicate to
 * a Func of the object type returning bool and caches it per instance. String helpers cover
 * case-insensitive equality, wildcard and semicolon-list checks, and the TryParse helpers convert
 * bound strings, letting an empty ValueMaximum stand for no upper limit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    using Jalnotec.Core.Interfaces.EnumTypes;

    public abstract class CriteriaTypeBase : ICriteriaType, IDependency, IExtension
    {
        /// <summary>
        /// Maps each operator name to text that CreateSimpleComparisonExpression parses as an
        /// ExpressionType member. Keys are the enum's ToString names, so the clause's stored
        /// operator must match them exactly, case included. "Matches", "Range" and "in" name no
        /// ExpressionType member, so a clause with those operators cannot go through the simple
        /// comparison path.
        /// </summary>
        private readonly Dictionary<string, string> expressionOperatorMappings = new Dictionary<string, string>
        {
            {
                RuleClauseComparisonOperator.Equals.ToString(),
                "Equal"
            },
            {
                RuleClauseComparisonOperator.NotEquals.ToString(),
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
                RuleClauseComparisonOperator.List.ToString(),
                "in"
            },
            // The names under which 062's criteria types offer and store the same comparisons.
            { RuleClauseComparisonOperator.EqualTo.ToString(), "Equal" },
            { RuleClauseComparisonOperator.NotEqualTo.ToString(), "NotEqual" },
            { RuleClauseComparisonOperator.GreaterThanOrEqualTo.ToString(), "GreaterThanOrEqual" },
            { RuleClauseComparisonOperator.LessThanOrEqualTo.ToString(), "LessThanOrEqual" }
        };

        /// <summary>
        /// Compiled predicates for this instance, keyed by GetLambdaKeyValue. Entries are never
        /// removed, so the cache grows with each distinct object type and expression text it sees.
        /// </summary>
        private readonly Dictionary<string, Delegate> compiledLambdas = new Dictionary<string, Delegate>();

        public abstract string DisplayName { get; }

        public virtual string LookupObject
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string CriteriaObject
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns a new list on each call, so a caller can change it without affecting others. The
        /// nine entries leave out the EqualTo-style names that the operator table also accepts.
        /// </summary>
        public virtual IList<RuleClauseComparisonOperator> ValidRuleClauseComparisonOperators
        {
            get
            {
                return new List<RuleClauseComparisonOperator>
                {
                    RuleClauseComparisonOperator.Equals,
                    RuleClauseComparisonOperator.NotEquals,
                    RuleClauseComparisonOperator.LessThan,
                    RuleClauseComparisonOperator.LessThanOrEqual,
                    RuleClauseComparisonOperator.GreaterThan,
                    RuleClauseComparisonOperator.GreaterThanOrEqual,
                    RuleClauseComparisonOperator.Matches,
                    RuleClauseComparisonOperator.Range,
                    RuleClauseComparisonOperator.List
                };
            }
        }

        public abstract bool RequiresCriteriaObject { get; }

        public abstract bool RequiresCriteriaProperty { get; }

        public abstract bool RequiresCriteriaValue { get; }

        public abstract string CriteriaValueLabel { get; }

        public abstract bool RequiresValueType { get; }

        /// <summary>
        /// A new, empty dictionary on each call unless a subclass overrides it.
        /// </summary>
        public virtual Dictionary<string, CriteriaTypeParameter> ParameterDescriptions
        {
            get
            {
                return new Dictionary<string, CriteriaTypeParameter>();
            }
        }

        public abstract bool RequiresGeocode { get; }

        public virtual bool IsCriteriaObjectList
        {
            get
            {
                return false;
            }
        }

        public abstract bool Validate(RuleClause ruleClause, dynamic argument);

        /// <summary>
        /// Escapes the pattern so regex characters match literally, turns the escaped * and ? back
        /// into .* and ., and anchors both ends so the whole value must match. For example,
        /// "ab*.txt" becomes "^ab.*\.txt$".
        /// </summary>
        protected virtual string WildcardToRegex(string pattern)
        {
            return "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
        }

        protected virtual bool ListContainsValue(RuleClause ruleClause, string value)
        {
            // Splits on ';' and drops empty pieces, then trims and lowercases each entry. With
            // ValueList "Red; Blue;;" the list is red and blue, so a value of " BLUE " matches.
            var inList = ruleClause.ValueList.Split(new[]
            {
                ';'
            }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim().ToLower()).ToList();
            return inList.Contains(value.ToLower().Trim());
        }

        protected virtual bool WildCardIsMatch(string propertyValue, string simpleValue)
        {
            // Both sides are trimmed and lowercased before the wildcard becomes a regex. So
            // "*Shirt" becomes "^.*shirt$" and matches "blue shirt ".
            return Regex.IsMatch(propertyValue.Trim().ToLower(), WildcardToRegex(simpleValue.Trim().ToLower()));
        }

        protected virtual bool StringIsEqual(string propertyValue, string simpleValue)
        {
            // Equality that ignores case and surrounding whitespace; lowercasing follows the
            // current culture.
            return propertyValue.Trim().ToLower() == simpleValue.Trim().ToLower();
        }

        protected virtual Delegate CreateLambdaExpression(Type objectType, Expression expression, ParameterExpression parameter)
        {
            // The key joins the object type's full name with the expression's printed text. The
            // same comparison built again for the same type reuses the first compiled delegate
            // instead of compiling anew.
            var key = GetLambdaKeyValue(objectType, expression);

            Delegate compiledLambda;
            if (this.compiledLambdas.TryGetValue(key, out compiledLambda))
            {
                return compiledLambda;
            }

            // The parameter must be the same ParameterExpression used inside the expression, or
            // Compile fails because the variable has no scope.
            compiledLambda = Expression.Lambda(
                    typeof(Func<,>).MakeGenericType(objectType, typeof(bool)),
                    expression,
                    parameter)
                .Compile();

            this.compiledLambdas.Add(key, compiledLambda);

            return compiledLambda;
        }

        protected virtual Expression CreateSimpleComparisonExpression(RuleClause ruleClause, ParameterExpression parameter, Type argumentPropertyType)
        {
            ExpressionType expressionType;
            // Indexing the table throws KeyNotFoundException for an operator name it lacks. Names
            // it holds that parse to no ExpressionType, such as "Range", reach the exception
            // below.
            if (!Enum.TryParse(this.expressionOperatorMappings[ruleClause.ComparisonOperator], out expressionType))
            {
                throw new Exception("Invalid comparison operator");
            }

            // Expression.Property throws ArgumentException when CriteriaProperty names no property
            // on the parameter's type.
            var member = Expression.Property(parameter, ruleClause.CriteriaProperty);
            ConstantExpression constant;
            if (argumentPropertyType == typeof(DateTimeOffset))
            {
                // The parsed clock time is labelled UTC without shifting, so a SimpleValue of
                // "10:00" compares as 10:00 +00:00 on the current day.
                constant = Expression.Constant(new DateTimeOffset(DateTime.SpecifyKind(DateTime.Parse(ruleClause.SimpleValue), DateTimeKind.Utc)));
                return Expression.MakeBinary(expressionType, member, constant);
            }

            UnaryExpression nullableConstant;
            if (argumentPropertyType == typeof(DateTimeOffset?))
            {
                // A blank SimpleValue becomes a null constant, so Equal then tests whether the
                // property is null.
                DateTimeOffset? dateTimeValue =
                    ruleClause.SimpleValue.IsBlank() ? null : (DateTimeOffset?)new DateTimeOffset(DateTime.SpecifyKind(DateTime.Parse(ruleClause.SimpleValue), DateTimeKind.Utc));

                // Converting the constant to the nullable type gives both operands the same type,
                // which MakeBinary needs to build the lifted operator.
                nullableConstant = Expression.Convert(Expression.Constant(dateTimeValue), argumentPropertyType);
                return Expression.MakeBinary(expressionType, member, nullableConstant);
            }

            UnaryExpression unaryExpression;
            if (argumentPropertyType == typeof(decimal?))
            {
                // decimal.Parse uses the current culture, so the decimal separator in SimpleValue
                // must match it. A blank value gives null, as in the date case above.
                decimal? decimalValue = !ruleClause.SimpleValue.IsBlank() ? (decimal?)decimal.Parse(ruleClause.SimpleValue) : null;
                unaryExpression = Expression.Convert(Expression.Constant(decimalValue), argumentPropertyType);
                return Expression.MakeBinary(expressionType, member, unaryExpression);
            }

            UnaryExpression uuidNullableConstant;
            if (argumentPropertyType == typeof(Guid?))
            {
                Guid? guidValue = !ruleClause.SimpleValue.IsBlank() ? (Guid?)Guid.Parse(ruleClause.SimpleValue) : null;
                uuidNullableConstant = Expression.Convert(Expression.Constant(guidValue), argumentPropertyType);
                return Expression.MakeBinary(expressionType, member, uuidNullableConstant);
            }

            UnaryExpression uuidValueType;
            if (argumentPropertyType == typeof(Guid))
            {
                // A blank SimpleValue compares against Guid.Empty instead of null.
                uuidValueType = Expression.Convert(Expression.Constant(ruleClause.SimpleValue.IsBlank() ? Guid.Empty : Guid.Parse(ruleClause.SimpleValue)), argumentPropertyType);
                return Expression.MakeBinary(expressionType, member, uuidValueType);
            }

            ConstantExpression convertableConstant;
            if (argumentPropertyType != typeof(string))
            {
                // Other types go through Convert.ChangeType with the current culture (to the
                // underlying type of a nullable one), so an int property with "5" compares against 5.
                // A type that cannot convert throws here.
                convertableConstant = Expression.Constant(Convert.ChangeType(ruleClause.SimpleValue, Nullable.GetUnderlyingType(argumentPropertyType) ?? argumentPropertyType), argumentPropertyType);
                return Expression.MakeBinary(expressionType, member, convertableConstant);
            }

            // Both sides are lowercased: the constant here, and the property through a ToLower
            // call inside the expression, so "ABC" matches "abc". The property value must be
            // non-null when the compiled predicate runs, because ToLower is called on it.
            var stringConstant = Expression.Constant(Convert.ChangeType(ruleClause.SimpleValue.ToLower(), argumentPropertyType));
            var stringExpressionProperty = Expression.Call(member, typeof(string).GetMethod("ToLower", Type.EmptyTypes));
            return Expression.MakeBinary(expressionType, stringExpressionProperty, stringConstant);
        }

        protected virtual Expression CreateRangeExpression(RuleClause ruleClause, ParameterExpression parameter, Type argumentPropertyType)
        {
            var member = Expression.Property(parameter, ruleClause.CriteriaProperty);

            // DateTimeOffset bounds use DateTimeOffset.Parse, which keeps any offset written in
            // the text, unlike the UTC labelling in CreateSimpleComparisonExpression. Other types
            // convert through Convert.ChangeType to the underlying type. A blank or unparsable
            // minimum throws.
            object valueMinimum = argumentPropertyType == typeof(DateTimeOffset)
               ? (object)DateTimeOffset.Parse(ruleClause.ValueMinimum)
               : argumentPropertyType == typeof(DateTimeOffset?)
                  ? (object)DateTimeOffset.Parse(ruleClause.ValueMinimum) :
                  Convert.ChangeType(ruleClause.ValueMinimum, Nullable.GetUnderlyingType(argumentPropertyType) ?? argumentPropertyType);

            // Typing the constant as the property type, nullable included, lets GreaterThanOrEqual
            // build without a type mismatch. For a nullable property holding null the lifted
            // comparison yields false.
            var constant = Expression.Constant(valueMinimum, argumentPropertyType);
            var valueLowerBound = Expression.GreaterThanOrEqual(member, constant);
            // With no maximum the range is open-ended: a ValueMinimum of "10" gives x >= 10.
            if (ruleClause.ValueMaximum.IsBlank())
            {
                return valueLowerBound;
            }

            object valueMaximum = argumentPropertyType == typeof(DateTimeOffset)
                ? (object)DateTimeOffset.Parse(ruleClause.ValueMaximum)
                : argumentPropertyType == typeof(DateTimeOffset?)
                    ? (object)DateTimeOffset.Parse(ruleClause.ValueMaximum)
                    : Convert.ChangeType(ruleClause.ValueMaximum, Nullable.GetUnderlyingType(argumentPropertyType) ?? argumentPropertyType);

            var constantMaximum = Expression.Constant(valueMaximum, argumentPropertyType);
            var valueUpperBound = Expression.LessThanOrEqual(member, constantMaximum);
            // Expression.And on two bools is a logical AND that evaluates both sides. With bounds
            // "10" and "20", an int value of 20 passes and 21 fails.
            return Expression.And(valueLowerBound, valueUpperBound);
        }

        /// <summary>
        /// Parses with the current culture. Only for the name "ValueMaximum" does an empty string
        /// or "NaN", in any case, fall back to decimal.MaxValue as an effectively unlimited bound.
        /// Any other failure throws an ArgumentException naming the property and the text.
        /// </summary>
        protected virtual decimal TryParseDecimal(string propertyName, string valueString)
        {
            decimal value;
            if (decimal.TryParse(valueString, out value))
            {
                return value;
            }

            if (propertyName == "ValueMaximum")
            {
                if (valueString == string.Empty || "NaN".EqualsIgnoreCase(valueString))
                {
                    return decimal.MaxValue;
                }
            }

            throw new ArgumentException(propertyName + " must be a decimal, it was " + valueString);
        }

        protected virtual int TryParseInt(string propertyName, string valueString)
        {
            int value;
            // Invariant culture with NumberStyles.Any accepts group separators, so "1,000" gives
            // 1000 whatever the server culture.
            if (int.TryParse(valueString, NumberStyles.Any, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }

            // Only an empty ValueMaximum falls back, to int.MaxValue. An empty minimum or any
            // other unparsable text throws.
            if (propertyName == "ValueMaximum" && valueString == string.Empty)
            {
                return int.MaxValue;
            }

            throw new ArgumentException(propertyName + " must be an integer, it was " + valueString);
        }

        protected virtual Guid TryParseGuid(string propertyName, string valueString)
        {
            Guid value;
            // There is no fallback for any property name; any text that is not a Guid throws.
            if (!Guid.TryParse(valueString, out value))
            {
                throw new ArgumentException(propertyName + " must be a Guid, it was " + valueString);
            }
            return value;
        }

        protected virtual DateTimeOffset TryParseDateTimeOffset(string propertyName, string valueString)
        {
            DateTimeOffset value;
            // Parses with the current culture. An empty ValueMaximum becomes
            // DateTimeOffset.MaxValue; any other failure throws.
            if (DateTimeOffset.TryParse(valueString, out value))
            {
                return value;
            }

            if (propertyName == "ValueMaximum" && valueString == string.Empty)
            {
                return DateTimeOffset.MaxValue;
            }

            throw new ArgumentException(propertyName + " must be a DateTimeOffset, it was " + valueString);
        }

        private static string GetLambdaKeyValue(Type objectType, Expression expression) => $"{objectType.FullName}{expression}";
    }
}
