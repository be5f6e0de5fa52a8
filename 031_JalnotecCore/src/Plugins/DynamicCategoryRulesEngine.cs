/*
 * Turns a dynamic category's rule clauses into product matches in two ways: as T-SQL run through
 * the unit of work's data provider, or as a compiled in-memory predicate over Product. Execute and
 * RefreshAll rebuild the CategoryProduct rows for a category, and Preview runs a capped select
 * instead. Both SQL paths go through GetSqlString, which groups clauses by ExecutionGroup, orders
 * them by ExecutionOrder and wraps each group in parentheses. GetMatchingProducts takes the same
 * grouping through GenerateProductExpression. That path handles only Product property clauses and
 * only the operators whose mapped name parses as an ExpressionType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using JalnoTec.Model;
using JalnoTec.Model.EnumTypes;
using JalnoTec.Model.Interfaces;
using JalnoTec.Model.Interfaces.Repositories;

namespace Jalnotec.Core.Plugins
{
	public class DynamicCategoryRulesEngine : IDynamicCategoryRulesEngine
	{
		/// <summary>
		/// Each value is parsed with Enum.TryParse into ExpressionType. "Like", "Range" and "in" do
		/// not parse, so GenerateProductExpression silently skips clauses that use those operators.
		/// </summary>
		protected Dictionary<RuleClauseComparisonOperator, string> ExpressionOperatorMappings = new Dictionary<RuleClauseComparisonOperator, string>
		{
			{
				RuleClauseComparisonOperator.EqualTo,
				"Equal"
			},
			{
				RuleClauseComparisonOperator.DoesNotEqual,
				"NotEqual"
			},
			{
				RuleClauseComparisonOperator.Like,
				"Like"
			},
			{
				RuleClauseComparisonOperator.GreaterThan,
				"GreaterThan"
			},
			{
				RuleClauseComparisonOperator.LessThan,
				"LessThan"
			},
			{
				RuleClauseComparisonOperator.LessThanOrEqualTo,
				"LessThanOrEqual"
			},
			{
				RuleClauseComparisonOperator.GreaterThanOrEqualTo,
				"GreaterThanOrEqual"
			},
			{
				RuleClauseComparisonOperator.Between,
				"Range"
			},
			{
				RuleClauseComparisonOperator.In,
				"in"
			}
		};

		/// <summary>
		/// Indexed directly by SqlComparisonOperation, so an operator that is missing here throws
		/// KeyNotFoundException while the SQL is being built.
		/// </summary>
		protected Dictionary<RuleClauseComparisonOperator, string> SqlOperatorMappings = new Dictionary<RuleClauseComparisonOperator, string>
		{
			{
				RuleClauseComparisonOperator.EqualTo,
				"="
			},
			{
				RuleClauseComparisonOperator.DoesNotEqual,
				"<>"
			},
			{
				RuleClauseComparisonOperator.Like,
				"like"
			},
			{
				RuleClauseComparisonOperator.GreaterThan,
				">"
			},
			{
				RuleClauseComparisonOperator.LessThan,
				"<"
			},
			{
				RuleClauseComparisonOperator.LessThanOrEqualTo,
				"<="
			},
			{
				RuleClauseComparisonOperator.GreaterThanOrEqualTo,
				">="
			},
			{
				RuleClauseComparisonOperator.Between,
				"between"
			},
			{
				RuleClauseComparisonOperator.In,
				"in"
			}
		};

		public DynamicCategoryRulesEngine(IUnitOfWork unitOfWork)
		{
			this.UnitOfWork = unitOfWork;
		}

		protected IUnitOfWork UnitOfWork { get; set; }

		/// <summary>
		/// Throws if the category's rule manager exists but is not named "Category". This check
		/// runs before the IsDynamic check, so it also fires for non-dynamic categories. Returns
		/// false without touching the database when the category is not dynamic or has no rule
		/// manager.
		/// </summary>
		public virtual bool Execute(IBusinessObject objectToValidate, List<object> context)
		{
			Category category = objectToValidate as Category;
			RuleManager ruleManager = category.RuleManager;
			if (ruleManager != null && ruleManager.Name != "Category")
			{
				throw new Exception("Incorrect rule type " + ruleManager.Name);
			}
			if (!category.IsDynamic || category.RuleManager == null)
			{
				return false;
			}
			// With queryOnly false, GetSqlString always returns a string, so the null check below
			// always passes here. The maxProducts argument is ignored on this path.
			string sqlString = this.GetSqlString(ruleManager.RuleClauses, category, false, 10);
			if (sqlString != null)
			{
				this.UnitOfWork.DataProvider.SqlExecuteNonQuery(sqlString, null, 90);
			}
			return true;
		}

		public virtual void RefreshAll()
		{
			// IsDynamic is filtered on the repository table before ToList, and IsActive on the
			// loaded list. Categories are then executed one at a time, so an exception from one
			// stops the rest.
			List<Category> list = this.UnitOfWork.GetRepository<Category>().GetTable().Where(c => c.IsDynamic).ToList();
			list = list.Where(c => c.IsActive).ToList();
			foreach (Category objectToValidate in list)
			{
				this.Execute(objectToValidate, null);
			}
		}

		/// <summary>
		/// Gating uses category.RuleManager, but the clauses come from the ruleManager argument. A
		/// caller can therefore preview unsaved rules against a category that already has a
		/// manager.
		/// </summary>
		public virtual IList<Product> Preview(RuleManager ruleManager, Category category, int maxProducts)
		{
			if (!category.IsDynamic || category.RuleManager == null)
			{
				return new List<Product>();
			}
			string sqlString = this.GetSqlString(ruleManager.RuleClauses, category, true, maxProducts);
			if (sqlString != null)
			{
				int count;
				return ((IRepository<Product>)this.UnitOfWork.GetTypedRepository<IProductRepository>()).GetList(sqlString, out count, null);
			}
			return new List<Product>();
		}

		/// <summary>
		/// Any value other than And or Or yields an empty string. GetSqlString appends it after
		/// every clause except the last one in the last group.
		/// </summary>
		protected virtual string SqlConditionOperator(RuleClauseConditionOperator condition)
		{
			if (condition == RuleClauseConditionOperator.And)
			{
				return "and";
			}
			if (condition == RuleClauseConditionOperator.Or)
			{
				return "or";
			}
			return string.Empty;
		}

		protected virtual string SqlComparisonOperation(RuleClauseComparisonOperator comparisonOperator)
		{
			return this.SqlOperatorMappings[comparisonOperator];
		}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a '...' literal. Null becomes an empty
		/// string, which gives ''.
		/// </summary>
		private static string EscapeSqlValue(object value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			return value.ToString().Replace("'", "''");
		}

		/// <summary>
		/// Wraps the name in brackets and doubles any closing bracket. For example, a]b becomes
		/// [a]]b].
		/// </summary>
		private static string EscapeSqlIdentifier(string value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			return "[" + value.Replace("]", "]]") + "]";
		}

		/// <summary>
		/// Builds the where clause left to right. Take group 1 with clauses A (condition And) and B
		/// (condition Or), then group 2 with clause C. The result is " where ( A and B ) or ( C )
		/// ". The operator after each clause is that clause's own Condition. Joins are added only
		/// if some clause needs them, and they are placed before the where clause.
		/// </summary>
		protected virtual string GetSqlString(IEnumerable<RuleClause> rules, Category category, bool queryOnly = false, int maxProducts = 10)
		{
			Type type = typeof(Product);
			// Declares @categoryid for the delete/insert path. The queryOnly branch below replaces
			// the whole string, so previews never declare it.
			string sql = string.Format("declare @categoryid uniqueidentifier select @categoryid = '{0}'", category.Id);
			// With no rules, a rebuild only clears the category's products, and a preview returns
			// null.
			if (!rules.Any())
			{
				if (!queryOnly)
				{
					sql += " delete from CategoryProduct where categoryid=@categoryid";
					return sql;
				}
				return null;
			}
			if (queryOnly)
			{
				// Distinct is needed because the left joins to properties and attribute values can
				// return one row per matching child.
				sql = string.Format(" select distinct top {0} p.* from product p with (nolock)", maxProducts);
			}
			else
			{
				// Clears the category first and then collects the matching product ids into
				// #productids. The insert at the end repopulates the category from that temp
				// table, so the category ends up holding exactly the current matches.
				sql += " delete from CategoryProduct where categoryid=@categoryid select distinct p.Id as productid into #productids from product p with (nolock)";
			}
			string whereClause = " where";
			bool joinsAttributes = false;
			bool joinsProductProperties = false;
			IOrderedEnumerable<IGrouping<int, RuleClause>> executionGroup = 
				from r in rules
				group r by r.ExecutionGroup into r
				orderby r.Key
				select r;
			// Used to tell whether a group's last clause should close with ") <condition>" or with
			// the final " ) ".
			IGrouping<int, RuleClause> lastGroup = executionGroup.Last();
			foreach (IGrouping<int, RuleClause> clauseGroup in executionGroup)
			{
				IOrderedEnumerable<RuleClause> executionOrder = 
					from r in clauseGroup
					orderby r.ExecutionOrder
					select r;
				RuleClause firstClause = executionOrder.First();
				RuleClause lastClause = executionOrder.Last();
				foreach (RuleClause ruleClause in executionOrder)
				{
					// Clauses are compared with Equals, so each group must have a non-null first
					// and last clause. An empty group cannot occur because it comes from GroupBy.
					if (ruleClause.Equals(firstClause))
					{
						whereClause += " ( ";
					}
					string condition = this.SqlConditionOperator(ruleClause.Condition);
					string comparison = this.SqlComparisonOperation(ruleClause.ComparisonOperator);
					string simpleValue = ruleClause.SimpleValue;
					switch (ruleClause.ComparisonOperator)
					{
						case RuleClauseComparisonOperator.Like:
						{
							// Treats ? and * as SQL % wildcards. For example, "ab*" becomes 'ab%'.
							simpleValue = string.Format("'{0}'", EscapeSqlValue(simpleValue.Replace("?", "%").Replace("*", "%")));
							break;
						}
						case RuleClauseComparisonOperator.In:
						{
							// Trims and quotes each ValueList entry. Entries " x", "y" produce
							// ('x','y').
							simpleValue = string.Format("('{0}')", string.Join("','", 
								from v in ruleClause.ValueList
								select EscapeSqlValue(v.Data.Trim())));
							break;
						}
						case RuleClauseComparisonOperator.Between:
						{
							// Produces "'min' and 'max'", which follows the "between" operator.
							simpleValue = string.Format("'{0}' and '{1}'", EscapeSqlValue(ruleClause.ValueMinimum), EscapeSqlValue(ruleClause.ValueMaximum));
							break;
						}
						default:
						{
							simpleValue = string.Format("'{0}'", EscapeSqlValue(simpleValue));
							break;
						}
					}
					string criteriaType = ruleClause.CriteriaType;
					if (criteriaType == "Object")
					{
						if (!ruleClause.CriteriaObject.EqualsIgnoreCase("Product"))
						{
							throw new Exception("Unsupported rule CriteriaObject " + ruleClause.CriteriaObject);
						}
						// The property name is checked against Product by reflection before it is
						// written unquoted as p.<name>. An unknown name throws.
						PropertyInfo property = type.GetProperty(ruleClause.CriteriaProperty);
						if (property == null)
						{
							throw new Exception(string.Format("Unknown CriteriaProperty {0} ", ruleClause.CriteriaProperty));
						}
						if (property.PropertyType != typeof(bool))
						{
							whereClause = string.Concat(whereClause, string.Format(" p.{0} {1} {2}", new object[] { ruleClause.CriteriaProperty, comparison, simpleValue }));
						}
						else
						{
							// For bool properties, only the exact quoted value 'true' maps to 1.
							// Anything else, including 'True', maps to 0.
							whereClause = string.Concat(whereClause, string.Format(" p.{0} {1} {2}", ruleClause.CriteriaProperty, comparison, (simpleValue == "'true'" ? 1 : 0)));
						}
					}
					else if (criteriaType == "CustomProperty")
					{
						// CriteriaValue names the custom property. The comparison applies to its
						// Value column in the joined ProductProperty rows.
						whereClause += string.Format(" (pp.Name = '{0}' and pp.Value {1} {2})", EscapeSqlValue(ruleClause.CriteriaValue), comparison, simpleValue);
						joinsProductProperties = true;
					}
					else if (criteriaType == "AttributeValue")
					{
						// CriteriaProperty is bracket-escaped as a column of the Attribute table.
						// CriteriaValue must equal that column, and the comparison runs against
						// the attribute value.
						whereClause += string.Format(" (a.{0} = '{1}' and av.Value {2} {3})", new object[] { EscapeSqlIdentifier(ruleClause.CriteriaProperty), EscapeSqlValue(ruleClause.CriteriaValue), comparison, simpleValue });
						joinsAttributes = true;
					}
					else
					{
						throw new Exception("Unsupported rule CriteriaType " + ruleClause.CriteriaType);
					}
					// The connector after a clause is that clause's Condition. A group's last
					// clause also closes the parenthesis, and the group join uses that same last
					// clause's Condition.
					if (!ruleClause.Equals(lastClause))
					{
						whereClause += string.Format(" {0}", condition);
					}
					else if (clauseGroup.Key != lastGroup.Key)
					{
						whereClause += string.Format(" ) {0}", condition);
					}
					else
					{
						whereClause += " ) ";
					}
				}
			}
			if (joinsProductProperties)
			{
				sql += " left join ProductProperty pp with (nolock) on pp.ProductId = p.Id";
			}
			if (joinsAttributes)
			{
				sql += " left join ProductAttributeValue pav with (nolock) on pav.ProductId = p.Id left join AttributeValue av with (nolock) on av.AttributeValueId = pav.AttributeValueId left join Attribute a with (nolock) on a.Id = av.AttributeId";
			}
			sql += whereClause;
			if (!queryOnly)
			{
				// Copies the collected ids into CategoryProduct under @categoryid, then drops the
				// temp table.
				sql += " insert into CategoryProduct (CategoryId, ProductId) select @categoryid, productid from #productids drop table #productids";
			}
			return sql;
		}

		/// <summary>
		/// Compiles the predicate once and applies it to every product in memory. Nothing is read
		/// from the database.
		/// </summary>
		public virtual List<Product> GetMatchingProducts(IEnumerable<RuleClause> rules, IEnumerable<Product> products)
		{
			Func<Product, bool> func = this.GenerateProductExpression(rules);
			return products.Where(func).ToList();
		}

		/// <summary>
		/// Groups and orders clauses the same way GetSqlString does. The operator joining a clause
		/// to the one before it is the previous clause's Condition, tracked in condition and
		/// starting at And. Expression.And and Expression.Or on bool operands evaluate both sides.
		/// Clauses of any other CriteriaType are skipped.
		/// </summary>
		protected virtual Func<Product, bool> GenerateProductExpression(IEnumerable<RuleClause> rules)
		{
			IOrderedEnumerable<IGrouping<int, RuleClause>> executionGroup = 
				from r in rules
				group r by r.ExecutionGroup into r
				orderby r.Key
				select r;
			Expression expression = null;
			RuleClauseConditionOperator condition = RuleClauseConditionOperator.And;
			Type type = typeof(Product);
			ParameterExpression item = Expression.Parameter(type);
			foreach (IGrouping<int, RuleClause> clauseGroup in executionGroup)
			{
				IOrderedEnumerable<RuleClause> executionOrder = 
					from r in clauseGroup
					orderby r.ExecutionOrder
					select r;
				Expression groupExpression = null;
				foreach (RuleClause ruleClause in executionOrder)
				{
					if (ruleClause.CriteriaType == "Object")
					{
						if (ruleClause.CriteriaObject.EqualsIgnoreCase("Product"))
						{
							MemberExpression memberExpression = Expression.Property(item, ruleClause.CriteriaProperty);
							Type propertyType = type.GetProperty(ruleClause.CriteriaProperty).PropertyType;
							ExpressionType expressionType = ExpressionType.Equal;
							// If the mapped name does not parse as an ExpressionType, the clause
							// is skipped. Condition is still updated below.
							if (Enum.TryParse(this.ExpressionOperatorMappings[ruleClause.ComparisonOperator], out expressionType))
							{
								// SimpleValue is converted to the property's type with
								// Convert.ChangeType. A value that cannot convert throws, and so
								// does a non-convertible target type.
								ConstantExpression constantExpression = Expression.Constant(Convert.ChangeType(ruleClause.SimpleValue, propertyType));
								BinaryExpression binaryExpression = Expression.MakeBinary(expressionType, memberExpression, constantExpression);
								if (groupExpression == null)
								{
									groupExpression = binaryExpression;
								}
								else if (condition != RuleClauseConditionOperator.And)
								{
									groupExpression = Expression.Or(groupExpression, binaryExpression);
								}
								else
								{
									groupExpression = Expression.And(groupExpression, binaryExpression);
								}
							}
						}
						else if (ruleClause.CriteriaObject.EqualsIgnoreCase("ProductProperty"))
						{
							MemberExpression memberExpression = Expression.Property(item, ruleClause.CriteriaProperty);
							Type propertyType = type.GetProperty(ruleClause.CriteriaProperty).PropertyType;
							ExpressionType expressionType = ExpressionType.Equal;
							if (Enum.TryParse(this.ExpressionOperatorMappings[ruleClause.ComparisonOperator], out expressionType))
							{
								ConstantExpression constantExpression = Expression.Constant(Convert.ChangeType(ruleClause.SimpleValue, propertyType));
								BinaryExpression binaryExpression = Expression.MakeBinary(expressionType, memberExpression, constantExpression);
								if (groupExpression == null)
								{
									groupExpression = binaryExpression;
								}
								else if (condition != RuleClauseConditionOperator.And)
								{
									groupExpression = Expression.Or(groupExpression, binaryExpression);
								}
								else
								{
									groupExpression = Expression.And(groupExpression, binaryExpression);
								}
							}
						}
					}
					// Updated even for skipped clauses. After the loop it holds the group's last
					// Condition, which is the operator used to join this group to the earlier
					// groups.
					condition = ruleClause.Condition;
				}
				// A group whose clauses were all skipped leaves groupExpression null and is left out
				// of the match.
				if (groupExpression == null)
				{
					continue;
				}
				if (expression == null)
				{
					expression = groupExpression;
				}
				else if (condition != RuleClauseConditionOperator.And)
				{
					expression = Expression.Or(expression, groupExpression);
				}
				else
				{
					expression = Expression.And(expression, groupExpression);
				}
			}
			// If every clause was skipped, or rules is empty, expression is still null here, and
			// Expression.Lambda rejects a null body.
			return Expression.Lambda<Func<Product, bool>>(expression, new ParameterExpression[] { item }).Compile();
		}
	}
}
