/*
 * Turns a category's rule clauses into SQL that either rebuilds the category's product links or
 * previews the matching products, and also compiles Object clauses into an in-memory product
 * predicate. Execute and RefreshAll pass the clauses to GetSqlString, which screens them, groups
 * them by ExecutionGroup, writes one parenthesised where clause per group and fills a shared
 * parameter collection as it goes. The finished batch then runs through the unit of work's data
 * provider. Preview uses the same builder in select-only mode. GetMatchingProducts takes a
 * separate path through GenerateProductExpression, using ExpressionOperatorMappings instead of
 * SqlOperatorMappings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Plugins.RulesEngines
{
	public class DynamicCategoryRulesEngine : IDynamicCategoryRulesEngine
    {
		#region Constructor

		/// <summary>
		/// Maps comparison operator names to ExpressionType names, which GenerateProductExpression
		/// parses back with Enum.TryParse. Only the six equality and ordering operators are
		/// present, so a Like, In or Between clause on the in-memory path throws
		/// KeyNotFoundException at the indexer.
		/// </summary>
		protected readonly Dictionary<string, string> ExpressionOperatorMappings = new Dictionary<string, string>
		{
			{ RuleClauseComparisonOperator.Equals.ToString(), ExpressionType.Equal.ToString() },
			{ RuleClauseComparisonOperator.NotEquals.ToString(), ExpressionType.NotEqual.ToString() },
			{ RuleClauseComparisonOperator.LessThan.ToString(), ExpressionType.LessThan.ToString() },
			{ RuleClauseComparisonOperator.LessThanEquals.ToString(), ExpressionType.LessThanOrEqual.ToString() },
			{ RuleClauseComparisonOperator.GreaterThan.ToString(), ExpressionType.GreaterThan.ToString() },
			{ RuleClauseComparisonOperator.GreaterThanEquals.ToString(), ExpressionType.GreaterThanOrEqual.ToString() }
		};

		/// <summary>
		/// Maps operator names to the SQL text placed between column and value. BeginsWith,
		/// EndsWith, Contains and DoesNotContain all map to the same "&amp;Like" token, which
		/// GetSqlString writes into the query as it stands.
		/// </summary>
		protected readonly Dictionary<string, string> SqlOperatorMappings = new Dictionary<string, string>
		{
			{ RuleClauseComparisonOperator.Equals.ToString(), "=" },
			{ RuleClauseComparisonOperator.NotEquals.ToString(), "<>" },
			{ RuleClauseComparisonOperator.LessThan.ToString(), "<" },
			{ RuleClauseComparisonOperator.LessThanEquals.ToString(), "<=" },
			{ RuleClauseComparisonOperator.GreaterThan.ToString(), ">" },
			{ RuleClauseComparisonOperator.GreaterThanEquals.ToString(), ">=" },
			{ RuleClauseComparisonOperator.Like.ToString(), "like" },
			{ RuleClauseComparisonOperator.Between.ToString(), "between" },
			{ RuleClauseComparisonOperator.In.ToString(), "in" },
			{ RuleClauseComparisonOperator.BeginsWith.ToString(), "&Like" },
			{ RuleClauseComparisonOperator.EndsWith.ToString(), "&Like" },
			{ RuleClauseComparisonOperator.Contains.ToString(), "&Like" },
			{ RuleClauseComparisonOperator.DoesNotContain.ToString(), "&Like" }
		};

		public DynamicCategoryRulesEngine(IUnitOfWorkFactory unitOfWorkFactory)
		{
			// The unit of work is fetched once here and kept for the engine's lifetime, so every
			// Execute, RefreshAll and Preview call shares it.
			this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
		}

		#endregion

		#region IDependency

		protected IUnitOfWork UnitOfWork { get; set; }

        #endregion

        #region IRulesEngine

        /// <summary>
        /// Rebuilds the CategoryProduct rows of one dynamic category from its rule clauses. Returns
        /// false without touching data when the category is not dynamic or has no rule manager.
        /// Throws when the rule manager is not named "Category". Otherwise returns true, even when
        /// no clause passes screening and nothing is executed. The context argument is not read.
        /// </summary>
        public virtual bool Execute(IBusinessObject objectToValidate, List<object> context)
        {
            var category = objectToValidate as Category;
            var ruleManager = category.RuleManager;
            if (!category.IsDynamic || category.RuleManager == null)
            {
                return false;
            }

            if (ruleManager.Name != "Category")
            {
                throw new Exception("Incorrect rule type " + ruleManager.Name);
            }

            var parameters = new Collection<IDbDataParameter>();
            // GetSqlString adds parameters while it writes the query, so this same collection must
            // go to the provider. A null query means no usable clause remained.
            var query = this.GetSqlString(ruleManager.RuleClauses, category, parameters);
            if (query != null)
            {
                LogHelper.For(this).Debug($"{category.Name} rebuild command: {query}");
                this.UnitOfWork.DataProvider.SqlExecuteNonQuery(query, parameters, 90, true);
            }

            return true;
        }

        #endregion

        #region IDynamicCategoryRulesEngine

        /// <summary>
        /// Runs Execute for each dynamic category inside its activation window. The IsDynamic
        /// filter runs in the database, but the date window is checked in memory after ToList,
        /// against DateTimeProvider's current time. A missing DeactivateOn counts as never
        /// deactivated. Example: ActivateOn yesterday with DeactivateOn null is refreshed;
        /// ActivateOn tomorrow is not.
        /// </summary>
        public virtual void RefreshAll()
        {
			var dynamicCategories = this.UnitOfWork.GetRepository<Category>().GetTable()
				.Include(m => m.RuleManager)
				.Where(c => c.IsDynamic)
				.ToList()
				.Where(c => c.ActivateOn < DateTimeProvider.Current.Now && (c.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now)
				.ToList();

			foreach (var category in dynamicCategories)
            {
                this.Execute(category, null);
            }            
        }

        /// <summary>
        /// Returns up to maxProducts products matched by the given rule manager's clauses, without
        /// writing anything. The gate checks the category's own RuleManager, but the clauses come
        /// from the ruleManager argument. An empty list is returned for a non-dynamic category, a
        /// missing rule manager, or no usable clause.
        /// </summary>
        public virtual IList<Product> Preview(RuleManager ruleManager, Category category, int maxProducts)
        {
            if (!category.IsDynamic || category.RuleManager == null)
            {
                return new List<Product>();
            }

            var parameters = new Collection<IDbDataParameter>();
            var query = this.GetSqlString(ruleManager.RuleClauses, category, parameters, true, maxProducts);
            if (query == null)
            {
                return new List<Product>();
            }

			return this.UnitOfWork.GetRepository<Product>().DataProvider.SqlQuery<Product>(query, parameters, false, 600).ToList();
        }

        #endregion

        #region Local Methods

        /// <summary>
        /// Turns a clause's Condition into the SQL keyword that joins it to what follows. Any value
        /// other than And or Or yields an empty string.
        /// </summary>
        protected virtual string SqlConditionOperator(string condition)
        {
            if (condition == RuleClauseConditionOperator.And.ToString())
            {
                return "and";
            }

            if (condition == RuleClauseConditionOperator.Or.ToString())
            {
                return "or";
            }

            return string.Empty;
        }

        /// <summary>
        /// A name absent from SqlOperatorMappings throws KeyNotFoundException.
        /// </summary>
        protected virtual string SqlComparisonOperation(string comparisonOperator) => this.SqlOperatorMappings[comparisonOperator];

        /// <summary>
        /// Builds one SQL batch from the clauses and appends every value it uses to parameters.
        /// Each parameter is named after the collection's count at that moment, so names never
        /// repeat. With queryOnly it yields a plain select limited to maxProducts rows. Otherwise
        /// it yields a statement that makes the category's CategoryProduct rows match the clause
        /// result, inserting missing links and deleting extra ones. Returns null when screening
        /// leaves no clause.
        /// </summary>
        protected virtual string GetSqlString(IEnumerable<RuleClause> rules, Category category, Collection<IDbDataParameter> parameters, bool queryOnly = false, int maxProducts = 10)
        {
            var productType = typeof(Product);
            var validRules = new List<RuleClause>();
            foreach (var rule in rules)
            {
                // Clauses are screened before any SQL is written. An Object clause must target
                // Product and name a real Product property, and the criteria type must be one of
                // the three handled below; that type test is case-sensitive. A rejected clause is
                // logged and skipped, so the rest of its group still runs.
                if (rule.CriteriaType == "Object" && rule.CriteriaObject.EqualsIgnoreCase("Product") && productType.GetProperty(rule.CriteriaProperty) == null)
                {
                    LogHelper.For(this).Warn($"Unknown CriteriaProperty {rule.CriteriaProperty} ");
                    continue;
                }
                
                if (rule.CriteriaType == "Object" && !rule.CriteriaObject.EqualsIgnoreCase("Product"))
                {
                    LogHelper.For(this).Warn($"Unsupported rule CriteriaObject {rule.CriteriaObject}");
                    continue;
                }

                if (!new[] { "Object", "CustomProperty", "AttributeValue" }.Contains(rule.CriteriaType))
                {
                    LogHelper.For(this).Warn($"Unsupported rule CriteriaType {rule.CriteriaType}");
                    continue;
                }

                validRules.Add(rule);
            }

            if (!validRules.Any())
            {
                return null;
            }

            // Reads run at read uncommitted, so the rebuild and preview can see uncommitted
            // product changes. On PostgreSQL (which reads committed rows only) the rebuild is one
            // statement beside SQL Server's merge: the rules' products, the category's other rows
            // deleted, the missing ones inserted.
            var isSqlServer = DbConnectionFactory.IsSqlServer;
            var query = new StringBuilder(isSqlServer ? "set transaction isolation level read uncommitted;" : string.Empty);
            if (queryOnly)
            {
                // The preview select adds no category parameter, and maxProducts goes into the
                // text directly. Example: maxProducts 25 gives "select top 25 p.* from product p".
                query.Append($"select top {maxProducts} p.* from product p");
            }
            else
            {
                // @CategoryId is needed only by the rebuild statement, which refers to it several
                // times through this single parameter.
                parameters.Add(new SqlParameter("@CategoryId", category.Id));
                // On SQL Server the distinct product ids become the source of a merge into
                // CategoryProduct. Otherwise they become a common table expression named source,
                // which is closed and completed after the where clause.
                query.Append(isSqlServer
                    ? "set nocount on;\r\nmerge dbo.CategoryProduct target\r\nusing ( select distinct p.Id from dbo.Product p"
                    : "with source as ( select distinct p.Id from dbo.Product p");
            }

            // joinPA and joinCP record whether any AttributeValue or CustomProperty clause was
            // written, so the joins they need are appended once, after all groups. lastGroup marks
            // the group after which no trailing condition keyword is written.
            var whereClause = new StringBuilder(" where");
            var joinPA = false;
            var joinCP = false;
            var groups = validRules.GroupBy(r => r.ExecutionGroup).OrderBy(r => r.Key).ToArray();
            var lastGroup = groups.Last();

            foreach (var ruleGroup in groups)
            {
                RuleClause[] rulesToExecute;

                // When a group holds a custom property rule and every rule of it uses And, so the
                // order cannot change the logic, custom property rules are moved to the front of
                // the group and the rest keep ExecutionOrder after them.
                if (ruleGroup.Any(x => x.CriteriaType.Equals("CustomProperty", StringComparison.InvariantCultureIgnoreCase)) && ruleGroup.All(x => x.Condition.Equals(RuleClauseConditionOperator.And.ToString(), StringComparison.InvariantCultureIgnoreCase)))
                {
                    rulesToExecute = ruleGroup
                        .OrderBy(x => !x.CriteriaType.Equals("CustomProperty", StringComparison.InvariantCultureIgnoreCase))
                        .ThenBy(r => r.ExecutionOrder).ToArray();
                }
                else
                {
                    // Without that case, a group's clauses simply follow ExecutionOrder.
                    rulesToExecute = ruleGroup.OrderBy(r => r.ExecutionOrder).ToArray();
                }

                // Each group is wrapped in parentheses: one opens before its first clause and one
                // closes after its last. Example: group 1 holding A (And) and B (Or), then group 2
                // holding C, writes " where ( A and B ) or ( C ) ". Here B's Or joins the two
                // groups, and C's condition is not written.
                var firstRule = rulesToExecute.First();
                var lastRule = rulesToExecute.Last();
                foreach (var rule in rulesToExecute)
                {
                    if (rule.Equals(firstRule))
                    {
                        whereClause.Append(" ( ");
                    }

                    var conditionalOperator = this.SqlConditionOperator(rule.Condition);
                    var comparisonOperator = this.SqlComparisonOperation(rule.ComparisonOperator);

                    var value = rule.SimpleValue;
                    // firstParameter marks where this clause's parameters begin, so the PostgreSQL
                    // conversion below touches only these.
                    var firstParameter = parameters.Count;
                    // Like values use file-pattern wildcards, which are translated: "?" becomes
                    // "_" and "*" becomes "%". Example: "ab*?" is sent as "ab%_".
                    if (rule.ComparisonOperator == RuleClauseComparisonOperator.Like.ToString())
                    {
                        value = $"@ValueExpression{parameters.Count}";
                        parameters.Add(new SqlParameter(value, rule.SimpleValue.Replace("?", "_").Replace("*", "%")));
                    }
                    else if (rule.ComparisonOperator == RuleClauseComparisonOperator.In.ToString())
                    {
                        // ValueList is split on semicolons, and its entries are trimmed and
                        // de-duplicated, with empty entries dropped. Example: "a; b;;a" gives
                        // ["a","b"].
                        var ids = rule.ValueList.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).Distinct().ToArray();
                        // More than ten ids, each at most 50 characters long, go as one
                        // table-valued parameter of type dbo.IdList, read through a subquery.
                        // Otherwise each id gets its own parameter in an inline list, and the
                        // trailing comma is cut off. Example: two ids with three parameters
                        // already present give "(@Id3,@Id4)".
                        if (ids.Length > 10 && ids.All(o => o.Length <= 50))
                        {
                            var idListTable = new DataTable();
                            idListTable.Columns.Add("Id", typeof(string));
                            foreach (var id in ids)
                            {
                                idListTable.Rows.Add(id);
                            }

                            var idListParameterName = $"@IdList{parameters.Count}";
                            parameters.Add(new SqlParameter(idListParameterName, SqlDbType.Structured) { Value = idListTable, TypeName = "dbo.IdList" });
                            value = $"( select [Id] from {idListParameterName} )";
                        }
                        else
                        {
                            var valueBuilder = new StringBuilder().Append('(');
                            foreach (var id in ids)
                            {
                                value = $"@Id{parameters.Count}";
                                parameters.Add(new SqlParameter(value, id));
                                valueBuilder.Append(value).Append(',');
                            }

                            valueBuilder.Length--;
                            valueBuilder.Append(')');
                            value = valueBuilder.ToString();
                        }
                    }
                    else if (rule.ComparisonOperator == RuleClauseComparisonOperator.Between.ToString())
                    {
                        // Between binds ValueMinimum and, when ValueMaximum is not blank, also
                        // ValueMaximum as "min and max". A blank maximum turns the clause into
                        // greater-than-or-equal on the minimum alone. Example: with four
                        // parameters present and no maximum, this writes ">= @ValueMinimum4".
                        var minimumParameter = $"@ValueMinimum{ parameters.Count}";
                        parameters.Add(new SqlParameter(minimumParameter, rule.ValueMinimum));
                        if (!rule.ValueMaximum.IsBlank())
                        {
                            var maximumParameter = $"@ValueMaximum{ parameters.Count }";
                            parameters.Add(new SqlParameter(maximumParameter, rule.ValueMaximum));
                            value = minimumParameter + " and " + maximumParameter;
                        }
                        else
                        {
                            comparisonOperator = this.SqlComparisonOperation(RuleClauseComparisonOperator.GreaterThanEquals.ToString());
                            value = minimumParameter;
                        }
                    }
                    else
                    {
                        // Every other operator, the "&Like" ones included, binds SimpleValue
                        // unchanged as one parameter.
                        value = $"@ValueExpression{parameters.Count}";
                        parameters.Add(new SqlParameter(value, rule.SimpleValue));
                    }

                    switch (rule.CriteriaType)
                    {
                        case "Object":
                            if (!isSqlServer)
                            {
                                // PostgreSQL compares no text with a number or a date: the values take the property's type.
                                var converter = System.ComponentModel.TypeDescriptor.GetConverter(productType.GetProperty(rule.CriteriaProperty).PropertyType);
                                foreach (var parameter in parameters.Skip(firstParameter))
                                {
                                    parameter.Value = converter.ConvertFromInvariantString((string)parameter.Value);
                                }
                            }

                            // The Product column name is inserted as text; this relies on the
                            // screening above, which confirmed that Product has such a property.
                            whereClause.Append(" p." + rule.CriteriaProperty + " " + comparisonOperator + " " + value);
                            break;
                        case "CustomProperty":
                            // The test is a subquery: the product must own a custom property row
                            // whose name is CriteriaValue and whose value passes the comparison.
                            // joinCP only adds a left join to the outer from.
                            var nameParameter = $"@Name{ parameters.Count}";
                            parameters.Add(new SqlParameter(nameParameter, rule.CriteriaValue));
                            whereClause.Append(" (p.Id in (select pp.ParentId from CustomProperty pp where pp.Name = " +
                                               nameParameter + " and pp.Value " + comparisonOperator + " " + value + "))");
                            joinCP = true;
                            break;
                        case "AttributeValue":
                            // CriteriaProperty is used as an AttributeType column name and quoted
                            // per database. SQL Server uses brackets with "]" doubled; PostgreSQL
                            // uses double quotes, lower-casing the name and doubling '"'. Example:
                            // "Name" becomes a.[Name] or a."name". That column must equal the
                            // CriteriaValue parameter, and the attribute value must pass the
                            // comparison.
                            var criteriaNameParameter = $"@Name{ parameters.Count }";
                            parameters.Add(new SqlParameter(criteriaNameParameter, rule.CriteriaValue));
                            whereClause.Append(" (a." + (isSqlServer ? "[" + (rule.CriteriaProperty ?? string.Empty).Replace("]", "]]") + "]" : "\"" + (rule.CriteriaProperty ?? string.Empty).ToLowerInvariant().Replace("\"", "\"\"") + "\"") + " = " + criteriaNameParameter + " and av.Value " + comparisonOperator + " " + value + ")");
                            joinPA = true;
                            break;
                        default:
                            throw new Exception("Unsupported rule CriteriaType " + rule.CriteriaType);
                    }

                    // A clause's condition is written after it, so it links to the next clause.
                    // After a group's last clause it links to the next group instead, and after
                    // the very last clause nothing follows.
                    if (!rule.Equals(lastRule))
                    {
                        whereClause.Append(" " + conditionalOperator);
                    }
                    else
                    {
                        if (ruleGroup.Key != lastGroup.Key)
                        {
                            whereClause.Append(" ) " + conditionalOperator);
                        }
                        else
                        {
                            whereClause.Append(" ) ");
                        }
                    }
                }
            }

            // The joins are added after the where clause is built but land before it in the text.
            // Both are left joins, so products without custom properties or attributes stay in the
            // rows. The rebuild's select distinct collapses any product rows these joins repeat.
            if (joinCP)
            {
                query.Append(" left join CustomProperty pp on pp.ParentId = p.Id");
            }

            if (joinPA)
            {
                query.Append(" left join ProductAttributeValue pav on pav.ProductId = p.Id\r\nleft join AttributeValue av on av.Id = pav.AttributeValueId\r\nleft join AttributeType a on a.Id = av.AttributeTypeId");
            }

            query.Append(whereClause);
            // On PostgreSQL this closes source, deletes the category's links to products outside
            // it in a data-modifying expression, then inserts links for unlinked source products
            // with IsPrimaryCategory false. On SQL Server the merge inserts unmatched source ids
            // and deletes the category's rows that the source lacks. There, the CategoryId test on
            // the delete limits removal to this category.
            if (!queryOnly && !isSqlServer)
            {
                query.Append("), removed as ( delete from dbo.CategoryProduct target where target.CategoryId = @CategoryId and target.ProductId not in ( select Id from source ) )\r\n"
                    + "insert into dbo.CategoryProduct ( CategoryId, ProductId, IsPrimaryCategory ) select @CategoryId, source.Id, false from source\r\n"
                    + "where not exists ( select 1 from dbo.CategoryProduct target where target.ProductId = source.Id and target.CategoryId = @CategoryId );");
            }
            else if (!queryOnly)
            {
                query.Append(") source\r\non target.ProductId = source.Id and target.CategoryId = @CategoryId\r\nwhen not matched by target then insert ( CategoryId , ProductId ) values ( @CategoryId, Id )\r\nwhen not matched by source and CategoryId = @CategoryId then delete;");
            }

            return query.ToString();
        }

        /// <summary>
        /// Filters an in-memory product sequence with the predicate compiled from the clauses. The
        /// predicate is rebuilt and compiled on every call.
        /// </summary>
        public virtual List<Product> GetMatchingProducts(IEnumerable<RuleClause> rules, IEnumerable<Product> products)
        {
            var func = this.GenerateProductExpression(rules);
            return products.Where(func).ToList();
        }

        /// <summary>
        /// Builds and compiles a Product predicate that follows the SQL grouping. Clauses are
        /// grouped by ExecutionGroup in key order and combined within a group in ExecutionOrder;
        /// then the groups are combined. Only Object clauses produce comparisons. Expression.And
        /// and Expression.Or evaluate both operands, without short-circuiting.
        /// </summary>
        protected virtual Func<Product, bool> GenerateProductExpression(IEnumerable<RuleClause> rules)
        {
            var ruleGroups = rules.GroupBy(r => r.ExecutionGroup).OrderBy(r => r.Key).ToArray();

            Expression expression = null;
            // conditionalOperator starts as And, so the first clause has a defined join operator.
            // After that it carries the most recent clause's condition across group boundaries.
            var conditionalOperator = RuleClauseConditionOperator.And.ToString();
            var productType = typeof(Product);
            // productParameter is the lambda's single argument, and every property access below
            // reads from it.
            var productParameter = Expression.Parameter(productType);

            foreach (var ruleGroup in ruleGroups)
            {
                var rulesToExecute = ruleGroup.OrderBy(r => r.ExecutionOrder).ToArray();
                Expression ruleExpression = null;
                foreach (var rule in rulesToExecute)
                {
                    // As in the SQL, a rule's condition joins it to the rule after it. It is taken
                    // before the type check, so a skipped rule's condition still decides how the
                    // next rule or group is joined.
                    var joinOperator = conditionalOperator;
                    conditionalOperator = rule.Condition;
                    if (rule.CriteriaType != "Object")
                    {
                        continue;
                    }

                    // The named property is compared with SimpleValue converted to the property's
                    // type by Convert.ChangeType. Example: SimpleValue "5" against an int property
                    // becomes the constant 5 under Equal.
                    if (rule.CriteriaObject.EqualsIgnoreCase("Product"))
                    {
                        var actualFieldValue = Expression.Property(productParameter, rule.CriteriaProperty);
                        var productProperty = productType.GetProperty(rule.CriteriaProperty);
                        var propertyType = productProperty.PropertyType;

                        ExpressionType comparison;
                        if (Enum.TryParse(this.ExpressionOperatorMappings[rule.ComparisonOperator], out comparison))
                        {
                            var value = Expression.Constant(Convert.ChangeType(rule.SimpleValue, propertyType));

                            var currentExpression = Expression.MakeBinary(comparison, actualFieldValue, value);
                            if (ruleExpression == null)
                            {
                                ruleExpression = currentExpression;
                            }
                            else if (joinOperator == RuleClauseConditionOperator.And.ToString())
                            {
                                ruleExpression = Expression.And(ruleExpression, currentExpression);
                            }
                            else
                            {
                                ruleExpression = Expression.Or(ruleExpression, currentExpression);
                            }
                        }
                    }
                    else if (rule.CriteriaObject.EqualsIgnoreCase("CustomProperty"))
                    {
                        var actualFieldValue = Expression.Property(productParameter, rule.CriteriaProperty);
                        var productProperty = productType.GetProperty(rule.CriteriaProperty);
                        var propertyType = productProperty.PropertyType;

                        ExpressionType comparison;
                        if (Enum.TryParse(this.ExpressionOperatorMappings[rule.ComparisonOperator], out comparison))
                        {
                            var value = Expression.Constant(Convert.ChangeType(rule.SimpleValue, propertyType));

                            var currentExpression = Expression.MakeBinary(comparison, actualFieldValue, value);
                            if (ruleExpression == null)
                            {
                                ruleExpression = currentExpression;
                            }
                            else if (joinOperator == RuleClauseConditionOperator.And.ToString())
                            {
                                ruleExpression = Expression.And(ruleExpression, currentExpression);
                            }
                            else
                            {
                                ruleExpression = Expression.Or(ruleExpression, currentExpression);
                            }
                        }
                    }
                }

                // A group of rules that are all skipped here is left out of the match.
                if (ruleExpression == null)
                {
                    continue;
                }

                // Groups are joined with conditionalOperator, which after the inner loop holds the
                // condition of the current group's last clause. Example: group 1 ending with Or,
                // then group 2 ending with And, gives group1 And group2.
                if (expression == null)
                {
                    expression = ruleExpression;
                }
                else
                {
                    if (conditionalOperator == RuleClauseConditionOperator.And.ToString())
                    {
                        expression = Expression.And(expression, ruleExpression);
                    }
                    else
                    {
                        expression = Expression.Or(expression, ruleExpression);
                    }
                }
            }

            // When no Object clause produced a comparison, expression is still null here, and
            // Expression.Lambda throws.
            var productExpression = Expression.Lambda<Func<Product, bool>>(expression, productParameter);
            return productExpression.Compile();
        }

        #endregion
    }
}
