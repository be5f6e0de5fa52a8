/*
 * Rebuilds a badge's automatic product assignments by composing one SQL batch and running it
 * through the unit of work's data provider. Execute checks the badge's rule type and runs the
 * batch that GetSqlString assembles. GetValidRules filters the rule clauses, and
 * BuildWhereFromRules with GetValueExpression turns them into a parameterised where clause. All
 * parameters collect in one shared collection. Product ids from the rules and from the badge's
 * attribute values are merged in a temp table and replace the badge's non-manual BadgeProduct
 * rows. RefreshAll runs the same path for every badge active at the current time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Plugins.RulesEngines
{
    public class ProductBadgeRulesEngine : IProductBadgeRulesEngine
    {
        protected readonly Dictionary<string, string> ExpressionOperatorMappings = new Dictionary<string, string>
        {
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.Matches.ToString(), "==" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.EndsWith.ToString(), "$=" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.StartsWith.ToString(), "^=" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.Contains.ToString(), "%=" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.List.ToString(), "%=" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.GreaterThan.ToString(), ">" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.GreaterThanOrEquals.ToString(), ">=" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.LessThan.ToString(), "<" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.LessThanOrEquals.ToString(), "<=" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.Range.ToString(), "!<>!" },
        };

        /// <summary>
        /// Translates each comparison operator name to its SQL keyword. The four text operators all
        /// become like because GetValueExpression puts the wildcards into the parameter value; List
        /// becomes in and Range becomes between.
        /// </summary>
        protected readonly Dictionary<string, string> SqlOperatorMappings = new Dictionary<string, string>
        {
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.Matches.ToString(), "like" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.EndsWith.ToString(), "like" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.StartsWith.ToString(), "like" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.Contains.ToString(), "like" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.List.ToString(), "in" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.GreaterThan.ToString(), ">" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.GreaterThanOrEquals.ToString(), ">=" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.LessThan.ToString(), "<" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.LessThanOrEquals.ToString(), "<=" },
            { Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.Range.ToString(), "between" },
        };

        /// <summary>
        /// One unit of work is taken here and reused by every call on this instance.
        /// </summary>
        public ProductBadgeRulesEngine(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        protected IUnitOfWork UnitOfWork { get; set; }

        /// <summary>
        /// Rejects a badge whose rule manager exists but has another name. A badge with no rule
        /// manager is still processed and contributes only attribute-value matches. Returns true
        /// once the batch has run, whatever rows it changed.
        /// </summary>
        public virtual bool Execute(IBusinessObject objectToValidate, List<object> context)
        {
            var badge = objectToValidate as Badge;

            var se = badge.RuleManager;
            if (se != null && se.Name != nameof(Badge))
            {
                throw new Exception("Incorrect rule type " + se.Name);
            }

            var parameters = new Collection<IDbDataParameter>();
            // The collection is filled while the SQL text is built, so each parameter name in the
            // text matches an entry added here.
            var sqlString = GetSqlString(badge, parameters);
            if (sqlString.IsNotBlank())
            {
                UnitOfWork.DataProvider.SqlExecuteNonQuery(sqlString, parameters, 90, true);
            }

            return true;
        }

        public virtual void RefreshAll()
        {
            // RuleManager and AttributeValues are included because GetSqlString reads both. A
            // badge counts as active when ActivateOn is strictly before now and DeactivateOn is
            // null or later than now.
            var badges = UnitOfWork.GetRepository<Badge>().GetTable().Include(m => m.RuleManager).Include(m => m.AttributeValues).Where(o =>
                o.ActivateOn < DateTimeProvider.Current.Now && (o.DeactivateOn == null || o.DeactivateOn > DateTimeProvider.Current.Now));

            // ToList materialises the query before any batch runs, and each badge is executed with
            // a null context.
            foreach (var badge in badges.ToList())
            {
                Execute(badge, null);
            }
        }

        /// <summary>
        /// The batch first deletes the badge's automatic rows (ManuallyAssigned = 0). A badge with
        /// no valid rules and no attribute values therefore keeps only its manual assignments.
        /// </summary>
        protected virtual string GetSqlString(Badge badge, Collection<IDbDataParameter> parameters)
        {
            string sqlString = $"declare @badgeid uniqueidentifier select @badgeid = '{badge.Id}'"
                            + " delete from BadgeProduct where BadgeId = @badgeid and ManuallyAssigned = 0";

            var rules = badge.RuleManager?.RuleClauses ?? new List<RuleClause>();
            var validRules = GetValidRules(rules);
            if (!validRules.Any() && !badge.AttributeValues.Any())
            {
                return sqlString;
            }

            // Both sources insert into this temp table, so a product matched by rules and by an
            // attribute value appears twice; the distinct in the final insert collapses that.
            sqlString += $" create table #productids (productid uniqueidentifier)";
            
            if (validRules.Any())
            {
                sqlString += $" insert into #productids (productid) select p.Id from Product p with (nolock)" + BuildWhereFromRules(validRules, parameters);
            }

            if (badge.AttributeValues.Any())
            {
                sqlString += $" insert into #productids (productid) select pav.ProductId from ProductAttributeValue pav with (nolock) where pav.AttributeValueId in (select bav.AttributeValueId from BadgeAttributeValue bav where bav.BadgeId = @badgeid)";
            }

            // Skips products already linked to the badge. After the earlier delete those can only
            // be manual rows, so a manually assigned product never gets a second, automatic row.
            sqlString += $" insert into BadgeProduct (BadgeId, ProductId, ManuallyAssigned) select distinct @badgeid, productid, 0 from #productids where productid not in (select bp.ProductId from BadgeProduct bp where bp.BadgeId = @badgeid) drop table #productids";
            return sqlString;
        }

        /// <summary>
        /// Keeps a clause only if it is a CustomProperty clause, or an Object clause on Product
        /// naming a property that reflection finds on Product. Every other clause is logged as a
        /// warning and dropped rather than raised. Input order is kept.
        /// </summary>
        protected virtual List<RuleClause> GetValidRules(IEnumerable<RuleClause> rules)
        {
            var validRuleClauses = new List<RuleClause>();
            foreach (var rule in rules)
            {
                if (rule.CriteriaType != "Object" && rule.CriteriaType != "CustomProperty")
                {
                    LogHelper.For(this).Warn("Unsupported rule CriteriaType " + rule.CriteriaType);
                    continue;
                }

                if (rule.CriteriaType == "Object" && rule.CriteriaObject != nameof(Product))
                {
                    LogHelper.For(this).Warn("Unsupported rule CriteriaObject " + rule.CriteriaObject);
                    continue;
                }

                if (rule.CriteriaType == "Object" && rule.CriteriaObject == nameof(Product) && typeof(Product).GetProperty(rule.CriteriaProperty) == null)
                {
                    LogHelper.For(this).Warn("Unknown CriteriaProperty " + rule.CriteriaProperty);
                    continue;
                }

                validRuleClauses.Add(rule);
            }

            return validRuleClauses;
        }

        /// <summary>
        /// Wraps each ExecutionGroup in parentheses and joins clauses with their own Condition.
        /// Inside a group, a clause's operator links it to the next clause; the last clause's
        /// operator links its group to the next group. Example: group 1 holds A (And) then B (Or),
        /// group 2 holds C, giving ' where ( p.A … and p.B … ) or ( p.C … )'. The final group's
        /// last clause adds no operator.
        /// </summary>
        protected virtual string BuildWhereFromRules(List<RuleClause> rules, Collection<IDbDataParameter> parameters)
        {
            var whereClause = " where";

            // The rules are grouped by their ExecutionGroup, and the groups are ordered by that number.
            var ruleGroups = rules.GroupBy(r => r.ExecutionGroup).OrderBy(r => r.Key);
            // Compared by key below to tell whether the current group is the final one.
            var lastRuleGroup = ruleGroups.Last();

            // Add the rules
            // Loop over the running of the rule groups first
            foreach (var ruleGroup in ruleGroups)
            {
                // Order the rules that are in this group (based on their execution order)
                var orderedRules = ruleGroup.OrderBy(r => r.ExecutionOrder);

                var firstRuleInGroup = orderedRules.First();
                var lastRuleInGroup = orderedRules.Last();

                foreach (var ruleInGroup in orderedRules)
                {
                    // the first item to run in our group
                    if (ruleInGroup.Equals(firstRuleInGroup))
                    {
                        whereClause += " (";
                    }

                    // A Range with no maximum falls back to >= so it compares against the minimum
                    // alone. GetValueExpression still switches on the stored Range and returns
                    // only the minimum parameter. For example, minimum 10 with a blank maximum and
                    // an empty collection yields '>= @ValueMinimum0'.
                    var comparisonOperator = ruleInGroup.ComparisonOperator == Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.Range.ToString()
                        && ruleInGroup.ValueMaximum.IsBlank()
                        ? Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.GreaterThanOrEquals.ToString()
                        : ruleInGroup.ComparisonOperator;

                    var conditionOperator = SqlConditionOperator(ruleInGroup.Condition);
                    var comparisonOperation = SqlComparisonOperation(comparisonOperator);
                    var valueExpression = GetValueExpression(ruleInGroup, parameters);

                    if (ruleInGroup.CriteriaType == "Object")
                    {
                        // Object clauses compare the Product column named by CriteriaProperty
                        // directly.
                        whereClause += $" p.{ruleInGroup.CriteriaProperty} {comparisonOperation} {valueExpression}";
                    }
                    else if (ruleInGroup.CriteriaType == "CustomProperty")
                    {
                        // CustomProperty clauses keep the property name in CriteriaValue and match
                        // products that own a CustomProperty row of that name whose Value passes
                        // the comparison. This parameter is named after GetValueExpression has
                        // added its own, so the indexes differ.
                        var nameParameter = $"@Name{parameters.Count}";
                        parameters.Add(new SqlParameter(nameParameter, ruleInGroup.CriteriaValue));
                        whereClause += $" (p.Id in (select pp.ParentId from CustomProperty pp with (nolock) where pp.Name = {nameParameter} and pp.Value {comparisonOperation} {valueExpression}))";
                    }

                    // the last item to run in our group, add closing )s
                    if (ruleInGroup.Equals(lastRuleInGroup))
                    {
                        // if we are in NOT the last rule group, we have to close off the rule
                        if (ruleGroup.Key != lastRuleGroup.Key)
                        {
                            whereClause += $" ) {conditionOperator}";
                        }
                        else
                        {
                            whereClause += " )";
                        }
                    }
                    // if we have more rules in the group, add the condition operator
                    else
                    {
                        whereClause += $" {conditionOperator}";
                    }
                }
            }

            return whereClause;
        }

        /// <summary>
        /// Any condition other than And or Or gives an empty string, leaving no joining word
        /// between clauses or groups.
        /// </summary>
        protected virtual string SqlConditionOperator(string condition) => condition == Core.Interfaces.EnumTypes.RuleClauseConditionOperator.And.ToString()
            ? "and"
            : condition == Core.Interfaces.EnumTypes.RuleClauseConditionOperator.Or.ToString()
                ? "or"
                : string.Empty;

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an operator name with no entry in
        /// SqlOperatorMappings.
        /// </summary>
        protected virtual string SqlComparisonOperation(string comparisonOperator) => this.SqlOperatorMappings[comparisonOperator];

        /// <summary>
        /// Adds one or more SqlParameters for the clause's value and returns the SQL text that
        /// stands for them. Each name ends in the collection's count at the moment it is added,
        /// which keeps names unique across the whole batch.
        /// </summary>
        protected virtual string GetValueExpression(RuleClause rule, Collection<IDbDataParameter> parameters)
        {
            switch (rule.ComparisonOperator)
            {
                // A value such as 'ab?c*' becomes 'ab%c%'.
                case nameof(Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.Matches):
                    var nameParameter = $"@ValueExpression{parameters.Count}";
                    // The wildcards ? and * are both turned into %, which the "like" operator
                    // matches.
                    parameters.Add(new SqlParameter(nameParameter, rule.SimpleValue.Replace("?", "%").Replace("*", "%")));
                    return nameParameter;

                case nameof(Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.List):
                    // Values are split on semicolons with empty pieces dropped, then trimmed and
                    // de-duplicated, so 'A; B;;A' becomes A and B.
                    var inValues = rule.ValueList
                        .Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(v => v.Trim())
                        .Distinct()
                        .ToArray();

                    // More than ten values, each at most 50 characters, go into one table-valued
                    // parameter of type dbo.IdList, read through a subquery. Otherwise each value
                    // gets its own parameter: A and B with an empty collection give '(@Id0,@Id1)'.
                    if (inValues.Length > 10 && inValues.All(o => o.Length <= 50))
                    {
                        var table = new DataTable();
                        table.Columns.Add("Id", typeof(string));
                        foreach (var item in inValues)
                        {
                            table.Rows.Add(item);
                        }

                        var idListParameter = $"@IdList{parameters.Count}";
                        parameters.Add(new SqlParameter(idListParameter, SqlDbType.Structured)
                        {
                            Value = table,
                            TypeName = "dbo.IdList",
                        });

                        return $"( select [Id] from {idListParameter} )";
                    }
                    else
                    {
                        var valuesBuilder = new StringBuilder().Append('(');
                        foreach (var item in inValues)
                        {
                            nameParameter = $"@Id{parameters.Count}";
                            parameters.Add(new SqlParameter(nameParameter, item));
                            valuesBuilder.Append(nameParameter).Append(',');
                        }

                        // Removes the trailing comma before closing the list.
                        valuesBuilder.Length -= 1;
                        valuesBuilder.Append(')');

                        return valuesBuilder.ToString();
                    }

                case nameof(Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.Range):
                    var minParameter = $"@ValueMinimum{parameters.Count}";
                    parameters.Add(new SqlParameter(minParameter, rule.ValueMinimum));

                    // With both bounds the operand reads 'min and max', completing the between.
                    if (!rule.ValueMaximum.IsBlank())
                    {
                        var maxParameter = $"@ValueMaximum{parameters.Count}";
                        parameters.Add(new SqlParameter(maxParameter, rule.ValueMaximum));
                        return $"{minParameter} and {maxParameter}";
                    }
                    else
                    {
                        return minParameter;
                    }

                // Contains, StartsWith and EndsWith place % on both sides, at the end, or at the
                // start, so 'red' becomes '%red%', 'red%' or '%red'.
                case nameof(Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.Contains):
                    nameParameter = $"@ValueExpression{parameters.Count}";
                    parameters.Add(new SqlParameter(nameParameter, "%" + rule.SimpleValue + "%"));
                    return nameParameter;

                case nameof(Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.StartsWith):
                    nameParameter = $"@ValueExpression{parameters.Count}";
                    parameters.Add(new SqlParameter(nameParameter, rule.SimpleValue + "%"));
                    return nameParameter;

                case nameof(Core.Interfaces.EnumTypes.RuleClauseComparisonOperator.EndsWith):
                    nameParameter = $"@ValueExpression{parameters.Count}";
                    parameters.Add(new SqlParameter(nameParameter, "%" + rule.SimpleValue));
                    return nameParameter;

                // Any other operator, such as the numeric comparisons, binds SimpleValue
                // unchanged.
                default:
                    nameParameter = $"@ValueExpression{parameters.Count}";
                    parameters.Add(new SqlParameter(nameParameter, rule.SimpleValue));
                    return nameParameter;
            }
        }
    }
}
