/*
 * Turns a dynamic wish list's rule clauses into a LINQ predicate over Product and applies it to
 * the product table. Execute decides whether an object is a dynamic wish list whose rule manager
 * is named "WishList". Prepare then filters the clauses through GetValidRules, builds one
 * predicate with ConvertRules and composes it into a no-tracking Product query. ConvertRules joins
 * clauses inside each ExecutionGroup by their Condition, then joins the groups in order. Helpers
 * turn string values into typed constants, typed arrays, comparisons and PatIndex pattern tests.
 * The unit of work is fetched once in the constructor and shared by every later call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.RulesEngines
{
    public class DynamicWishListRulesEngine : IDynamicWishListRulesEngine
    {
        public DynamicWishListRulesEngine(IUnitOfWorkFactory unitOfWorkFactory)
        {
            // Fetched once per engine instance, so the Product query in Prepare and the
            // CustomProperty query in ConvertRules come from the same unit of work.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        protected IUnitOfWork UnitOfWork { get; set; }

        /// <summary>
        /// Returns false for anything that is not a WishList, or for a wish list that is not
        /// dynamic or has no rule manager. It returns true only when the rule manager is named
        /// "WishList". The context argument is not read.
        /// </summary>
        public bool Execute(IBusinessObject objectToValidate, List<object> context)
        {
            WishList wishList = objectToValidate as WishList;
            if (wishList == null)
            {
                return false;
            }
            // Reading the property is harmless when it is null; it is dereferenced only after the
            // check below, so a missing rule manager yields false instead of an exception.
            RuleManager ruleManager = wishList.RuleManager;

            if (!wishList.IsDynamic || wishList.RuleManager == null)
            {
                return false;
            }

            if (ruleManager.Name != "WishList")
            {
                // A dynamic wish list whose rule manager has any other name is an error rather
                // than a false result.
                throw new Exception("Incorrect rule type " + ruleManager.Name);
            }

            return true;
        }

        public IQueryable<Product> Prepare(WishList wishList)
        {
            // A missing rule manager counts as an empty clause list.
            ICollection<RuleClause> ruleClauses = wishList.RuleManager?.RuleClauses ?? new List<RuleClause>();
            List<RuleClause> validRules = GetValidRules(ruleClauses);
            // If GetValidRules rejects every clause, no predicate is built, and Prepare returns an
            // empty query instead of the whole Product table. ConvertRules can also return null
            // when every clause is skipped during conversion.
            Expression<Func<Product, bool>> ruleExp = validRules.Count > 0 ? ConvertRules(validRules) : null;
            // The predicate is composed into the IQueryable, so nothing runs until the caller
            // enumerates the result.
            return ruleExp == null ? Enumerable.Empty<Product>().AsQueryable() : UnitOfWork.GetRepository<Product>().GetTableAsNoTracking().Where(ruleExp);
        }

        /// <summary>
        /// Keeps a clause only if its CriteriaType is Object, CustomProperty or ProductAttributes.
        /// Object and ProductAttributes clauses must also have CriteriaObject "Product", and Object
        /// clauses must name a public property of Product. Rejected clauses are logged as warnings
        /// and dropped, never thrown.
        /// </summary>
        protected virtual List<RuleClause> GetValidRules(IEnumerable<RuleClause> rules)
        {
            List<RuleClause> validRules = new List<RuleClause>();
            foreach (RuleClause rule in rules)
            {
                // CustomProperty clauses skip the CriteriaObject and property-name checks
                // entirely.
                if (rule.CriteriaType != "Object" && rule.CriteriaType != "CustomProperty" &&
                    rule.CriteriaType != "ProductAttributes")
                {
                    LogHelper.For(this).Warn("Unsupported rule CriteriaType " + rule.CriteriaType);
                }
                else if ((rule.CriteriaType == "Object" || rule.CriteriaType == "ProductAttributes") &&
                         rule.CriteriaObject != "Product")
                {
                    LogHelper.For(this).Warn("Unsupported rule CriteriaObject " + rule.CriteriaObject);
                }
                else if (rule.CriteriaType == "Object" && rule.CriteriaObject == "Product" &&
                         (typeof(Product)).GetProperty(rule.CriteriaProperty) == null)
                {
                    LogHelper.For(this).Warn("Unknown CriteriaProperty " + rule.CriteriaProperty);
                }
                else
                {
                    validRules.Add(rule);
                }
            }
            return validRules;
        }

        protected virtual Expression<Func<Product, bool>> ConvertRules(List<RuleClause> rules)
        {
            // wholeRuleExp accumulates the groups already finished, and currentRuleExp holds the
            // group in progress.
            Expression<Func<Product, bool>> wholeRuleExp = null;
            Expression<Func<Product, bool>> currentRuleExp = null;
            // This query is captured by the CustomProperty lambdas below and referenced inside the
            // Product predicate.
            var customProperties = UnitOfWork.GetRepository<CustomProperty>().GetTableAsNoTracking();
            // Groups are visited in ascending ExecutionGroup order, and that order decides which
            // group is joined to which.
            var groups = rules.GroupBy(r => r.ExecutionGroup).OrderBy(r => r.Key);
            // Holds the Condition of the previous group's last clause. It is read only after
            // wholeRuleExp is non-null, so its empty start value never matters.
            var prevCondition = string.Empty;
            // Joins a clause to the clauses before it, strictly left to right with no precedence:
            // A, B(And), C(Or) gives (A && B) || C. The first clause's own Condition is ignored. A
            // later clause whose Condition is neither And nor Or is left out of the predicate.
            Action<Expression<Func<Product, bool>>, string> UpdateExp = (exp, condition) =>
            {
                if (currentRuleExp == null)
                {
                    currentRuleExp = exp;
                }
                else if (condition == RuleClauseConditionOperator.And.ToString())
                {
                    currentRuleExp = currentRuleExp.AndAlso(exp);
                }
                else if (condition == RuleClauseConditionOperator.Or.ToString())
                {
                    currentRuleExp = currentRuleExp.OrElse(exp);
                }
            };

            foreach (var group in groups)
            {
                // OrderBy is stable, so clauses with equal ExecutionOrder keep their input order,
                // and Last picks the same object the loop below ends on.
                var groupedRules = group.OrderBy(r => r.ExecutionOrder);
                var lastRule = groupedRules.Last();
                foreach (var rule in groupedRules)
                {
                    // SimpleValue holds the attribute type id and CriteriaValue the value to
                    // match. A SimpleValue that is not a Guid skips the clause silently. NotEqual
                    // negates the whole Any, matching products with no attribute of that type
                    // equal to CriteriaValue. Every other operator behaves as Equal.
                    if (rule.CriteriaType == "ProductAttributes")
                    {
                        if (Guid.TryParse(rule.SimpleValue, out Guid attributeTypeId))
                        {
                            Expression<Func<Product, bool>> lambda = product => product.AttributeValues.Any(o =>
                                o.AttributeTypeId == attributeTypeId && o.Value == rule.CriteriaValue);
                            if (rule.ComparisonOperator == RuleClauseComparisonOperator.NotEqual.ToString())
                            {
                                lambda = lambda.Not();
                            }
                            UpdateExp(lambda, rule.Condition);
                        }
                    }
                    else if (rule.CriteriaType == "Object")
                    {
                        // The property name is known only at run time, so the tree is built by
                        // hand. GetValidRules has already confirmed that the property exists,
                        // which keeps Expression.Property from throwing.
                        var p = Expression.Parameter(typeof(Product), "p");
                        var member = Expression.Property(p, rule.CriteriaProperty);
                        ConstantExpression valueExpression = null;
                        // ConvertToConstantExpression returns null for types it does not handle,
                        // such as long or int?, and any Object clause on such a property is then
                        // skipped.
                        Type propertyType = (typeof(Product)).GetProperty(rule.CriteriaProperty)?.PropertyType;
                        if (rule.ComparisonOperator == RuleClauseComparisonOperator.Like.ToString())
                        {
                            // Both ? and * become %, so "ab?" and "ab*" give the same pattern.
                            valueExpression = ConvertToConstantExpression(propertyType,
                                rule.SimpleValue.Replace("?", "%").Replace("*", "%"));
                            if (valueExpression != null)
                            {
                                var lambda = PrepareLikeExpression(member, valueExpression, p);
                                if (lambda != null)
                                {
                                    UpdateExp(lambda, rule.Condition);
                                }
                            }
                        }
                        else if (rule.ComparisonOperator == RuleClauseComparisonOperator.Between.ToString())
                        {
                            // The minimum is always converted. With a blank ValueMaximum the
                            // clause becomes only member >= minimum. If the minimum fails to
                            // convert, the clause is skipped even when a maximum is given.
                            ConstantExpression minValueExpression =
                                ConvertToConstantExpression(propertyType, rule.ValueMinimum);
                            ConstantExpression maxValueExpression = rule.ValueMaximum.IsNotBlank()
                                ? ConvertToConstantExpression(propertyType, rule.ValueMaximum)
                                : null;
                            if (minValueExpression != null && maxValueExpression != null)
                            {
                                var andExp = Expression.AndAlso(
                                    Expression.GreaterThanOrEqual(member, minValueExpression),
                                    Expression.LessThanOrEqual(member, maxValueExpression));
                                Expression<Func<Product, bool>> lambda = Expression.Lambda<Func<Product, bool>>(andExp, p);
                                UpdateExp(lambda, rule.Condition);
                            }
                            else if (minValueExpression != null)
                            {
                                Expression<Func<Product, bool>> lambda =
                                    Expression.Lambda<Func<Product, bool>>(
                                        Expression.GreaterThanOrEqual(member, minValueExpression), p);
                                UpdateExp(lambda, rule.Condition);
                            }
                        }
                        else if (rule.ComparisonOperator == RuleClauseComparisonOperator.In.ToString())
                        {
                            // The list values are converted to the property type and passed as one
                            // array constant to Enumerable.Contains.
                            ConstantExpression valueListExpression = propertyType != null ? ConvertToTypedArrayExpression(propertyType, rule.ValueList) : null;
                            if (valueListExpression != null)
                            {
                                var callExp = Expression.Call(typeof(Enumerable), "Contains", new Type[] { propertyType }, new Expression[] { valueListExpression, member });
                                if (callExp != null)
                                {
                                    Expression<Func<Product, bool>> lambda =
                                        Expression.Lambda<Func<Product, bool>>(callExp, p);
                                    UpdateExp(lambda, rule.Condition);
                                }
                            }
                        }
                        else
                        {
                            // This branch handles Equal, NotEqual, GreaterThan, LessThan,
                            // LessThanOrEqual and GreaterThanOrEqual. PrepareCompareExpression
                            // returns null for any other operator name, and the clause is skipped.
                            valueExpression = ConvertToConstantExpression(propertyType, rule.SimpleValue);
                            if (valueExpression != null)
                            {
                                BinaryExpression binaryExp = PrepareCompareExpression(rule, member, valueExpression);
                                if (binaryExp != null)
                                {
                                    Expression<Func<Product, bool>> lambda =
                                        Expression.Lambda<Func<Product, bool>>(binaryExp, p);
                                    UpdateExp(lambda, rule.Condition);
                                }
                            }
                        }
                    }
                    else if (rule.CriteriaType == "CustomProperty")
                    {
                        // CriteriaValue is the custom property name and SimpleValue its value,
                        // matched against rows whose ParentId is the product's Id. This
                        // Equal-style lambda is the default for any operator not listed below.
                        // Every path leaves lambda set, so a CustomProperty clause always
                        // contributes.
                        Expression<Func<Product, bool>> lambda = product => customProperties.Any(o =>
                            o.Name == rule.CriteriaValue && o.ParentId == product.Id && o.Value == rule.SimpleValue);
                        if (rule.ComparisonOperator == RuleClauseComparisonOperator.NotEqual.ToString())
                        {
                            lambda = lambda.Not();
                        }
                        else if (rule.ComparisonOperator == RuleClauseComparisonOperator.Like.ToString())
                        {
                            string value = rule.SimpleValue.Replace("?", "%").Replace("*", "%");
                            lambda = product => customProperties.Any(o =>
                                o.Name == rule.CriteriaValue && o.ParentId == product.Id &&
                                System.Data.Entity.SqlServer.SqlFunctions.PatIndex(value, o.Value) > 0);
                        }
                        else if (rule.ComparisonOperator == RuleClauseComparisonOperator.In.ToString())
                        {
                            var values = ConvertToArray(rule.ValueList);
                            lambda = product => customProperties.Any(o =>
                                o.Name == rule.CriteriaValue && o.ParentId == product.Id &&
                                values.Contains(o.Value));
                        }
                        else if (rule.ComparisonOperator == RuleClauseComparisonOperator.Between.ToString())
                        {
                            // Computed outside the lambda, so the blank check is a captured bool
                            // rather than part of the query.
                            var skipValueMaximum = rule.ValueMaximum.IsBlank();
                            // CompareTo compares the values as text, so with ValueMinimum "9" a
                            // stored value of "10" is below the minimum and does not match.
                            lambda = product => customProperties.Any(o =>
                                o.Name == rule.CriteriaValue && o.ParentId == product.Id &&
                                o.Value.CompareTo(rule.ValueMinimum) >= 0 &&
                                (skipValueMaximum || o.Value.CompareTo(rule.ValueMaximum) <= 0));
                        }
                        UpdateExp(lambda, rule.Condition);
                    }

                    // After the group's last clause, its predicate is merged into the whole.
                    // Example: group 1 has A, then B(Or); group 2 has C(And). Group 1 gives A || B
                    // and stores Or, so the result is (A || B) || C. The last clause's Condition
                    // both joins it inside its group and joins the next group.
                    if (rule.Equals(lastRule))
                    {
                        if (wholeRuleExp == null)
                        {
                            wholeRuleExp = currentRuleExp;
                        }
                        else if (prevCondition == RuleClauseConditionOperator.And.ToString())
                        {
                            wholeRuleExp = wholeRuleExp.AndAlso(currentRuleExp);
                        }
                        else if (prevCondition == RuleClauseConditionOperator.Or.ToString())
                        {
                            wholeRuleExp = wholeRuleExp.OrElse(currentRuleExp);
                        }

                        prevCondition = rule.Condition;
                        // Reset so that the next group's first clause starts a new predicate
                        // instead of extending the finished one.
                        currentRuleExp = null;
                    }
                }
            }
            return wholeRuleExp;
        }

        /// <summary>
        /// Splits on ';', drops empty entries, trims and removes duplicates: "a; b;;a " gives ["a",
        /// "b"]. An entry of only spaces survives the split and becomes "" after trimming, so " ;a"
        /// gives ["", "a"].
        /// </summary>
        private string[] ConvertToArray(string valueList)
        {
            return valueList.Split(new char[] { ';' },
                    StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).Distinct()
                .ToArray();
        }

        /// <summary>
        /// Builds an array of the property's own type, for example int[], so the generic
        /// Enumerable.Contains binds to that type. If any element fails to convert, or the type is
        /// unsupported, the result for the whole list is null. An empty list gives a zero-length
        /// array, which matches no product.
        /// </summary>
        private ConstantExpression ConvertToTypedArrayExpression(Type propertyType, string valueList)
        {
            string[] values = ConvertToArray(valueList);
            Array typedValues = Array.CreateInstance(propertyType, values.Length);
            for (int i = 0; i < values.Length; i++)
            {
                ConstantExpression item = ConvertToConstantExpression(propertyType, values[i]);
                if (item == null)
                {
                    return null;
                }
                typedValues.SetValue(item.Value, i);
            }
            return Expression.Constant(typedValues);
        }

        /// <summary>
        /// Handles string, Guid, DateTimeOffset, bool, decimal and int, plus nullable Guid,
        /// DateTimeOffset and decimal. Any other type, or a null type, returns null. The Parse
        /// calls throw FormatException on malformed text and nothing here catches it, so one bad
        /// value aborts all of ConvertRules. decimal and DateTimeOffset parsing follow the current
        /// culture.
        /// </summary>
        private ConstantExpression ConvertToConstantExpression(Type propertyType, string value)
        {
            ConstantExpression valueExpression = null;
            if (propertyType == typeof(string))
            {
                valueExpression = Expression.Constant(value);
            }
            else if (propertyType == typeof(Guid))
            {
                valueExpression = Expression.Constant(Guid.Parse(value));
            }
            else if (propertyType == typeof(Guid?))
            {
                // The constant is typed as Guid? because Expression.Equal and the other binary
                // factories require both operands to have the same type as the nullable member.
                valueExpression = Expression.Constant(Guid.Parse(value), typeof(Guid?));
            }
            else if (propertyType == typeof(DateTimeOffset))
            {
                valueExpression = Expression.Constant(DateTimeOffset.Parse(value));
            }
            else if (propertyType == typeof(DateTimeOffset?))
            {
                valueExpression = Expression.Constant(DateTimeOffset.Parse(value), typeof(DateTimeOffset?));
            }
            else if (propertyType == typeof(bool))
            {
                valueExpression = Expression.Constant(bool.Parse(value));
            }
            else if (propertyType == typeof(decimal))
            {
                valueExpression = Expression.Constant(decimal.Parse(value));
            }
            else if (propertyType == typeof(decimal?))
            {
                valueExpression = Expression.Constant(decimal.Parse(value), typeof(decimal?));
            }
            else if (propertyType == typeof(int))
            {
                valueExpression = Expression.Constant(int.Parse(value));
            }
            return valueExpression;
        }

        /// <summary>
        /// Maps the operator name to a binary node. Like, Between and In are handled before this is
        /// called, and any other unknown name returns null.
        /// </summary>
        private BinaryExpression PrepareCompareExpression(RuleClause rule, MemberExpression member, ConstantExpression valueExpression)
        {
            BinaryExpression binaryExp = null;
            if (rule.ComparisonOperator == RuleClauseComparisonOperator.Equal.ToString())
            {
                binaryExp = Expression.Equal(member, valueExpression);
            }
            else if (rule.ComparisonOperator == RuleClauseComparisonOperator.NotEqual.ToString())
            {
                binaryExp = Expression.NotEqual(member, valueExpression);
            }
            else if (rule.ComparisonOperator == RuleClauseComparisonOperator.GreaterThan.ToString())
            {
                binaryExp = Expression.GreaterThan(member, valueExpression);
            }
            else if (rule.ComparisonOperator == RuleClauseComparisonOperator.LessThan.ToString())
            {
                binaryExp = Expression.LessThan(member, valueExpression);
            }
            else if (rule.ComparisonOperator == RuleClauseComparisonOperator.LessThanOrEqual.ToString())
            {
                binaryExp = Expression.LessThanOrEqual(member, valueExpression);
            }
            else if (rule.ComparisonOperator == RuleClauseComparisonOperator.GreaterThanOrEqual.ToString())
            {
                binaryExp = Expression.GreaterThanOrEqual(member, valueExpression);
            }

            return binaryExp;
        }

        /// <summary>
        /// Builds p =&gt; SqlFunctions.PatIndex(pattern, member) &gt; 0, meaning the pattern was
        /// found in the property value. The method is located by name, and if it is not found the
        /// result is null and the clause is skipped.
        /// </summary>
        private Expression<Func<Product, bool>> PrepareLikeExpression(MemberExpression member, ConstantExpression valueExpression, ParameterExpression param)
        {
            Expression<Func<Product, bool>> lambda = null;
            MethodInfo patIndexMethod = typeof(System.Data.Entity.SqlServer.SqlFunctions).GetMethod("PatIndex");
            if (patIndexMethod != null)
            {
                var patIndexExp = Expression.Call(patIndexMethod, valueExpression, member);
                if (patIndexExp != null)
                {
                    // PatIndex returns int?, so the zero is typed int? for GreaterThan to accept
                    // both operands.
                    ConstantExpression compareToExp = Expression.Constant(0, typeof(int?));
                    lambda = Expression.Lambda<Func<Product, bool>>(Expression.GreaterThan(patIndexExp, compareToExp), param);
                }
            }
            return lambda;
        }
    }

}
