/*
 * Decides whether a business object's rule clauses pass for a given set of context objects.
 * Execute reads the object's RuleManager by reflection. It evaluates clauses group by group in
 * ExecutionGroup order, and within each group in ExecutionOrder. ValidateRule hands each clause to
 * the criteria type the factory returns, along with the matching context object. Results combine
 * left to right with no precedence and no short-circuit, so every clause is evaluated.
 */
namespace Jalnotec.Core.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Plugins.RulesEngine;
    using JalnoTec.Model;
    using JalnoTec.Model.EnumTypes;
    using JalnoTec.Model.Interfaces;
    using JalnoTec.Model.Interfaces.Dependency;

    public class RulesEngine : IRulesEngine, IDependency
    {
        #region Fields

        protected readonly ICriteriaTypeFactory CriteriaTypeFactory;

        #endregion

        #region Constructors

        public RulesEngine(ICriteriaTypeFactory criteriaTypeFactory)
        {
            this.CriteriaTypeFactory = criteriaTypeFactory;
        }

        #endregion

        #region Methods

        public virtual bool Execute(IBusinessObject objectToValidate, List<object> context)
        {
            Type type = objectToValidate.GetType();

            // The object must expose a public property named RuleManager; a null value or a value
            // of another type yields false.
            var ruleManager = type.GetProperty("RuleManager").GetValue(objectToValidate) as RuleManager;
            if (ruleManager == null)
            {
                return false;
            }

            ChildList<RuleClause> ruleClauses = ruleManager.RuleClauses;
            // A clause's Condition is the operator that joins it to the next clause, so each
            // result is combined using the operator of the clause before it.
            RuleClauseConditionOperator operatorToUse = RuleClauseConditionOperator.And;
            RuleClauseConditionOperator previousGroupOperator = RuleClauseConditionOperator.And;

            var clauseGroups = ruleClauses.GroupBy(r => r.ExecutionGroup).OrderBy(r => r.Key);

            bool? finalCalculatedValidation = null;

            foreach (var clauseGroup in clauseGroups)
            {
                bool? groupCalculatedValidation = null;

                // Example: A true with Condition Or, then B false with Condition And, gives true
                // for the group, and B's And joins this group to the next one.
                foreach (var rule in clauseGroup.OrderBy(r => r.ExecutionOrder))
                {
                    bool calculatedValidation = false;

                    calculatedValidation = this.ValidateRule(rule, context);

                    if (groupCalculatedValidation.HasValue == false)
                    {
                        groupCalculatedValidation = calculatedValidation;
                    }
                    else if (operatorToUse == RuleClauseConditionOperator.And)
                    {
                        groupCalculatedValidation = groupCalculatedValidation.Value && calculatedValidation;
                    }
                    else
                    {
                        groupCalculatedValidation = groupCalculatedValidation.Value || calculatedValidation;
                    }

                    operatorToUse = rule.Condition;
                }

                if (finalCalculatedValidation.HasValue == false)
                {
                    finalCalculatedValidation = groupCalculatedValidation;
                }
                else if (previousGroupOperator == RuleClauseConditionOperator.And)
                {
                    finalCalculatedValidation = finalCalculatedValidation.Value && groupCalculatedValidation.Value;
                }
                else
                {
                    finalCalculatedValidation = finalCalculatedValidation.Value || groupCalculatedValidation.Value;
                }

                previousGroupOperator = operatorToUse;
            }

            // An object with no clauses passes, because no result was ever set.
            return finalCalculatedValidation.HasValue == false || finalCalculatedValidation.Value;
        }

        protected virtual bool ValidateRule(RuleClause rule, IEnumerable<object> context)
        {
            var criteriaType = this.CriteriaTypeFactory.GetCriteriaType(rule.CriteriaType);
            foreach (var ctx in context)
            {
                // Context objects match on the simple Name of their runtime type only, without
                // namespace, and the first match wins.
                if (ctx != null && ctx.GetType().Name == rule.CriteriaObject)
                {
                    return criteriaType.Validate(rule, ctx);
                }
            }

            // With no matching context object, the criteria type still validates, with null.
            return criteriaType.Validate(rule, null);
        }

        #endregion

    }
}
