/*
 * Evaluates an object's rule clauses against a list of context objects and returns whether its
 * rules pass. Execute groups clauses by ExecutionGroup and orders each group by ExecutionOrder. It
 * folds the results left to right with And or Or taken from each clause's Condition, and records
 * failing criteria types for the object in a per-request cache. ValidateRule gets the clause's
 * criteria type from the factory, finds context objects of the matching type and calls that type's
 * Validate on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.RulesEngine;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.RulesEngines
{
    public class RulesEngine : IRulesEngine, IDependency
    {
        protected readonly ICriteriaTypeFactory CriteriaTypeFactory;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;

        public RulesEngine(ICriteriaTypeFactory criteriaTypeFactory, IPerRequestCacheManager perRequestCacheManager)
        {
            CriteriaTypeFactory = criteriaTypeFactory;
            PerRequestCacheManager = perRequestCacheManager;
        }

        public virtual bool Execute(IBusinessObject objectToValidate, List<object> context)
        {
            var objectType = objectToValidate.GetType();
            // The manager is read by reflection; a null value, or one that is not a RuleManager,
            // means there is nothing to check, and the object passes.
            var ruleManager = objectType.GetProperty("RuleManager").GetValue(objectToValidate) as RuleManager;
            if (ruleManager == null)
            {
                return true;
            }

            // The key is per entity type, for example "Persona_InvalidRuleTypes". The first call
            // in a request stores an empty dictionary under it, and later calls fetch the stored
            // one.
            var cacheKey = objectType.GetEntityType().Name + "_InvalidRuleTypes";
            var invalidRuleTypes = new Dictionary<Guid, string>();
            if (!PerRequestCacheManager.Contains(cacheKey))
            {
                PerRequestCacheManager.Add(cacheKey, invalidRuleTypes);
            }
            else
            {
                invalidRuleTypes = PerRequestCacheManager.Get<Dictionary<Guid, string>>(cacheKey);
            }

            var ruleClauses = ruleManager.RuleClauses;
            // A clause's Condition decides how the next clause joins, and this carries across
            // groups: the last Condition in one group joins that group to the next. With A (group
            // 1, Or), B (group 1, And) and C (group 2), the result is (A or B) and C. Any
            // Condition other than "And" acts as Or.
            var operatorIfRuleFailed = RuleClauseConditionOperator.And.ToString();
            var ruleConditionOperator = RuleClauseConditionOperator.And.ToString();
            var ruleClausesGroup = ruleClauses.GroupBy(r => r.ExecutionGroup).OrderBy(r => r.Key);
            bool? groupResult = null;
            var invalidRuleClauseCriteriaTypes = new List<string>();
            foreach (var ruleClauseGroup in ruleClausesGroup)
            {
                bool? executionGroupResult = null;
                var orderedRuleClauses = ruleClauseGroup.OrderBy(r => r.ExecutionOrder);
                var invalidCriteriaTypes = new List<string>();
                foreach (var ruleClause in orderedRuleClauses)
                {
                    bool validRuleClause = false;
                    try
                    {
                        validRuleClause = ValidateRule(ruleClause, context);
                    }
                    catch (Exception exception)
                    {
                        // A clause that throws counts as failed; when the object is a Persona, it
                        // is also stamped as deactivated now.
                        if (objectToValidate is Persona persona)
                        {
                            persona.DeactivateOn = DateTimeOffset.UtcNow;
                        }

                        LogHelper.For(this).Warn(exception.Message, exception);
                    }

                    if (!validRuleClause)
                    {
                        invalidCriteriaTypes.Add(ruleClause.CriteriaType);
                    }

                    // No precedence applies, so A And B Or C becomes (A and B) or C.
                    executionGroupResult = executionGroupResult == null
                        ? validRuleClause
                        : operatorIfRuleFailed == RuleClauseConditionOperator.And.ToString()
                            ? executionGroupResult.Value && validRuleClause
                            : executionGroupResult.Value || validRuleClause;
                    operatorIfRuleFailed = ruleClause.Condition;
                }

                groupResult = groupResult == null
                    ? executionGroupResult
                    : ruleConditionOperator == RuleClauseConditionOperator.And.ToString()
                        ? groupResult.Value && executionGroupResult.Value
                        : groupResult.Value || executionGroupResult.Value;
                
                // Failed types are kept only when the group failed and the running result is still
                // false; a failing group rescued by Or records nothing.
                if (executionGroupResult.HasValue && !executionGroupResult.Value && !groupResult.Value)
                {
                    invalidRuleClauseCriteriaTypes.AddRange(invalidCriteriaTypes);
                }
                
                ruleConditionOperator = operatorIfRuleFailed;
            }

            if (invalidRuleClauseCriteriaTypes.Count > 0)
            {
                // Overwrites any earlier entry for this Id, joining the failed types with
                // semicolons.
                invalidRuleTypes[objectToValidate.Id] = string.Join(";", invalidRuleClauseCriteriaTypes);
            }
            
            // An object with no clauses leaves the result null and passes.
            return groupResult == null || groupResult.Value;
        }
        
        protected virtual bool ValidateRule(RuleClause ruleClause, IEnumerable<object> context)
        {
            var criteriaType = CriteriaTypeFactory.GetCriteriaType(ruleClause.CriteriaType);
            var criteriaObject = criteriaType.CriteriaObject;
            // These two criteria types take the object type from the clause instead of from the
            // criteria type itself.
            if (criteriaType is CriteriaTypes.CriteriaTypeObject or CriteriaTypes.CriteriaTypeCustomProperty)
            {
                criteriaObject = ruleClause.CriteriaObject;
            }

            var criteriaObjectFound = false;
            foreach (var contextObject in context)
            {
                if (contextObject == null)
                {
                    continue;
                }

                var validRuleClause = false;
                var contextObjectType = contextObject.GetType();
                // List criteria match only List<T> context objects whose element's object type
                // equals the criteria object. Other criteria match the object type name itself or
                // that name with "Dto" appended.
                if (criteriaType.IsCriteriaObjectList)
                {
                    if (contextObjectType.IsGenericType && contextObjectType.GetGenericTypeDefinition() == typeof(List<>)
                        && contextObjectType.GetGenericArguments()[0].GetObjectType() == criteriaObject)
                    {
                        criteriaObjectFound = true;
                        validRuleClause = criteriaType.Validate(ruleClause, contextObject);
                    }
                }
                else if (contextObjectType.GetObjectType() == criteriaObject || contextObjectType.GetObjectType() == criteriaObject + "Dto")
                {
                    criteriaObjectFound = true;
                    validRuleClause = criteriaType.Validate(ruleClause, contextObject);
                }

                // The first matching object that passes ends the search, so one passing object is
                // enough.
                if (validRuleClause)
                {
                    return true;
                }
            }

            if (criteriaObjectFound)
            {
                return false;
            }
            
            // When no context object matched, Validate gets null and the criteria type decides
            // alone. Types that ignore the argument, such as Authenticated, still give a result,
            // while Custom Property fails.
            return criteriaType.Validate(ruleClause, null);
        }
    }
}
