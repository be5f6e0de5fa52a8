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
	/// <summary>
	/// Fills rule-driven categories by building one SQL batch per category from its rule clauses,
	/// and also matches rules in memory against a product list.
	/// </summary>
	public class DynamicCategoryRulesEngine : IDynamicCategoryRulesEngine
	{
		/// <summary>
		/// Values are names parsed into ExpressionType for in-memory matching; entries that do not
		/// parse ("Like", "Range", "in") make GenerateProductExpression skip the clause.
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
		/// Every RuleClauseComparisonOperator used by a clause needs an entry here, or
		/// SqlComparisonOperation throws KeyNotFoundException.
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

		public virtual bool Execute(IBusinessObject objectToValidate, List<object> context)
		{
			Category category = objectToValidate as Category;
			RuleManager ruleManager = category.RuleManager;
			// A rule manager of another kind is rejected before the dynamic check, so a
			// non-category rule set throws even on a static category.
			if (ruleManager != null && ruleManager.Name != "Category")
			{
				throw new Exception("Incorrect rule type " + ruleManager.Name);
			}
			if (!category.IsDynamic || category.RuleManager == null)
			{
				return false;
			}
			// The maxProducts argument is ignored when queryOnly is false; the batch rewrites the
			// whole category membership.
			string sqlString = this.GetSqlString(ruleManager.RuleClauses, category, false, 10);
			if (sqlString != null)
			{
				// Timeout of 90 is passed to the provider; a null result (only possible in query
				// mode) runs nothing.
				this.UnitOfWork.DataProvider.SqlExecuteNonQuery(sqlString, null, 90);
			}
			return true;
		}

		public virtual void RefreshAll()
		{
			// IsDynamic is filtered by the repository query and IsActive in memory, after the list
			// is loaded.
			List<Category> list = this.UnitOfWork.GetRepository<Category>().GetTable().Where(c => c.IsDynamic).ToList();
			list = list.Where(c => c.IsActive).ToList();
			foreach (Category objectToValidate in list)
			{
				this.Execute(objectToValidate, null);
			}
		}

		public virtual IList<Product> Preview(RuleManager ruleManager, Category category, int maxProducts)
		{
			// Eligibility comes from the category's own rule manager, but the clauses come from
			// the ruleManager argument, so unsaved rules can be previewed.
			if (!category.IsDynamic || category.RuleManager == null)
			{
				return new List<Product>();
			}
			string sqlString = this.GetSqlString(ruleManager.RuleClauses, category, true, maxProducts);
			if (sqlString != null)
			{
				int num;
				IList<Product> list = ((IRepository<Product>)this.UnitOfWork.GetTypedRepository<IProductRepository>()).GetList(sqlString, out num, null);
				return list;
			}
			return new List<Product>();
		}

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
			// None or unknown conditions yield an empty joiner, which leaves two clauses side by
			// side in the SQL.
			return string.Empty;
		}

		protected virtual string SqlComparisonOperation(RuleClauseComparisonOperator comparisonOperator)
		{
			return this.SqlOperatorMappings[comparisonOperator];
		}

		private static string EscapeSqlValue(object value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			// Doubling single quotes keeps the value inside one quoted literal, e.g. O'Neil
			// becomes 'O''Neil'.
			return value.ToString().Replace("'", "''");
		}

		private static string EscapeSqlIdentifier(string value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			// Brackets with doubled closing brackets keep the name one identifier, e.g. a]b
			// becomes [a]]b].
			return "[" + value.Replace("]", "]]") + "]";
		}

		protected virtual string GetSqlString(IEnumerable<RuleClause> rules, Category category, bool queryOnly = false, int maxProducts = 10)
		{
			Type type = typeof(Product);
			string str = string.Format("declare @categoryid uniqueidentifier select @categoryid = '{0}'", (object)category.Id);
			// No clauses: the write batch only clears the category, while preview returns null so
			// no products are listed.
			if (!rules.Any())
			{
				if (!queryOnly)
				{
					str += " delete from CategoryProduct where categoryid=@categoryid";
					return str;
				}
				return null;
			}
			if (queryOnly)
			{
				// Preview replaces the declare prefix entirely, so @categoryid is not available in
				// query mode.
				str = string.Format(" select distinct top {0} p.* from product p with (nolock)", (object)maxProducts);
			}
			else
			{
				// Delete and select share one batch; matched ids go to a temp table and are
				// inserted at the end.
				str += " delete from CategoryProduct where categoryid=@categoryid select distinct p.Id as productid into #productids from product p with (nolock)";
			}
			string str1 = " where";
			bool flag = false;
			bool flag1 = false;
			IOrderedEnumerable<IGrouping<int, RuleClause>> executionGroup = 
				from r in rules
				group r by r.ExecutionGroup into r
				orderby r.Key
				select r;
			// The highest group key marks where the final close paren is written without a
			// trailing joiner.
			IGrouping<int, RuleClause> ruleClauses = executionGroup.Last<IGrouping<int, RuleClause>>();
			foreach (IGrouping<int, RuleClause> numArray in executionGroup)
			{
				IOrderedEnumerable<RuleClause> executionOrder = 
					from r in numArray
					orderby r.ExecutionOrder
					select r;
				RuleClause ruleClause = executionOrder.First<RuleClause>();
				RuleClause ruleClause1 = executionOrder.Last<RuleClause>();
				foreach (RuleClause ruleClause2 in executionOrder)
				{
					// Each execution group becomes one parenthesised block; groups are joined by
					// the last clause's condition.
					if (ruleClause2.Equals(ruleClause))
					{
						str1 += " ( ";
					}
					string str2 = this.SqlConditionOperator(ruleClause2.Condition);
					string str3 = this.SqlComparisonOperation(ruleClause2.ComparisonOperator);
					string simpleValue = ruleClause2.SimpleValue;
					switch (ruleClause2.ComparisonOperator)
					{
						case RuleClauseComparisonOperator.Like:
						{
							// Wildcards ? and * both become %, so ? matches any run of characters,
							// not a single one.
							simpleValue = string.Format("'{0}'", EscapeSqlValue(simpleValue.Replace("?", "%").Replace("*", "%")));
							break;
						}
						case RuleClauseComparisonOperator.In:
						{
							// ValueList entries are trimmed and quoted individually, e.g. a, b
							// gives ('a','b').
							simpleValue = string.Format("('{0}')", string.Join("','", 
								from v in ruleClause2.ValueList
								select EscapeSqlValue(v.Data.Trim())));
							break;
						}
						case RuleClauseComparisonOperator.Between:
						{
							// Between uses ValueMinimum and ValueMaximum, ignoring SimpleValue.
							simpleValue = string.Format("'{0}' and '{1}'", EscapeSqlValue(ruleClause2.ValueMinimum), EscapeSqlValue(ruleClause2.ValueMaximum));
							break;
						}
						default:
						{
							simpleValue = string.Format("'{0}'", EscapeSqlValue(simpleValue));
							break;
						}
					}
					string criteriaType = ruleClause2.CriteriaType;
					if (criteriaType == "Object")
					{
						if (!ruleClause2.CriteriaObject.EqualsIgnoreCase("Product"))
						{
							throw new Exception("Unsupported rule CriteriaObject " + ruleClause2.CriteriaObject);
						}
						// The property name must match a public Product property, checked
						// case-sensitively by GetProperty.
						PropertyInfo property = type.GetProperty(ruleClause2.CriteriaProperty);
						if (property == null)
						{
							throw new Exception(string.Format("Unknown CriteriaProperty {0} ", ruleClause2.CriteriaProperty));
						}
						if (property.PropertyType != typeof(bool))
						{
							object[] criteriaProperty = new object[] { ruleClause2.CriteriaProperty, str3, simpleValue };
							str1 = string.Concat(str1, string.Format(" p.{0} {1} {2}", criteriaProperty));
						}
						else
						{
							object criteriaProperty1 = ruleClause2.CriteriaProperty;
							string str4 = str3;
							// Boolean columns compare to 1 or 0; only the exact lowercase value
							// true gives 1.
							object obj = (simpleValue == "'true'" ? 1 : 0);
							str1 = string.Concat(str1, string.Format(" p.{0} {1} {2}", criteriaProperty1, str4, obj));
						}
					}
					else if (criteriaType == "CustomProperty")
					{
						str1 += string.Format(" (pp.Name = '{0}' and pp.Value {1} {2})", EscapeSqlValue(ruleClause2.CriteriaValue), str3, simpleValue);
						// Flags record which joins the WHERE clause needs; the joins are added
						// after the loop, before the WHERE text.
						flag1 = true;
					}
					else if (criteriaType == "AttributeValue")
					{
						str1 += string.Format(" (a.{0} = '{1}' and av.Value {2} {3})", new object[] { EscapeSqlIdentifier(ruleClause2.CriteriaProperty), EscapeSqlValue(ruleClause2.CriteriaValue), str3, simpleValue });
						flag = true;
					}
					else
					{
						throw new Exception("Unsupported rule CriteriaType " + ruleClause2.CriteriaType);
					}
					// Non-last clauses append their own condition; the last clause's condition
					// joins to the next group, and is dropped for the final group.
					if (!ruleClause2.Equals(ruleClause1))
					{
						str1 += string.Format(" {0}", str2);
					}
					else if (numArray.Key != ruleClauses.Key)
					{
						str1 += string.Format(" ) {0}", str2);
					}
					else
					{
						str1 += " ) ";
					}
				}
			}
			if (flag1)
			{
				str += " left join ProductProperty pp with (nolock) on pp.ProductId = p.Id";
			}
			if (flag)
			{
				str += " left join ProductAttributeValue pav with (nolock) on pav.ProductId = p.Id left join AttributeValue av with (nolock) on av.AttributeValueId = pav.AttributeValueId left join Attribute a with (nolock) on a.Id = av.AttributeId";
			}
			str += str1;
			if (!queryOnly)
			{
				str += " insert into CategoryProduct (CategoryId, ProductId) select @categoryid, productid from #productids drop table #productids";
			}
			return str;
		}

		public virtual List<Product> GetMatchingProducts(IEnumerable<RuleClause> rules, IEnumerable<Product> products)
		{
			// The delegate is compiled on every call, so reuse it yourself for repeated matching.
			Func<Product, bool> func = this.GenerateProductExpression(rules);
			return products.Where(func).ToList();
		}

		protected virtual Func<Product, bool> GenerateProductExpression(IEnumerable<RuleClause> rules)
		{
			IOrderedEnumerable<IGrouping<int, RuleClause>> executionGroup = 
				from r in rules
				group r by r.ExecutionGroup into r
				orderby r.Key
				select r;
			Expression expression = null;
			// The condition carried out of a group's loop is its last clause's, and it decides how
			// that group joins the previous ones.
			RuleClauseConditionOperator condition = RuleClauseConditionOperator.And;
			Type type = typeof(Product);
			ParameterExpression item = Expression.Parameter(type);
			foreach (IGrouping<int, RuleClause> numArray in executionGroup)
			{
				IOrderedEnumerable<RuleClause> executionOrder = 
					from r in numArray
					orderby r.ExecutionOrder
					select r;
				Expression expression1 = null;
				foreach (RuleClause ruleClause in executionOrder)
				{
					if (ruleClause.CriteriaType == "Object")
					{
						if (ruleClause.CriteriaObject.EqualsIgnoreCase("Product"))
						{
							MemberExpression memberExpression = Expression.Property(item, ruleClause.CriteriaProperty);
							Type propertyType = type.GetProperty(ruleClause.CriteriaProperty).PropertyType;
							ExpressionType expressionType = ExpressionType.Equal;
							if (Enum.TryParse<ExpressionType>(this.ExpressionOperatorMappings[ruleClause.ComparisonOperator], out expressionType))
							{
								// SimpleValue is converted to the property type with the current
								// culture; a value that cannot convert throws.
								ConstantExpression constantExpression = Expression.Constant(Convert.ChangeType(ruleClause.SimpleValue, propertyType));
								BinaryExpression binaryExpression = Expression.MakeBinary(expressionType, memberExpression, constantExpression);
								if (expression1 == null)
								{
									expression1 = binaryExpression;
								}
								else if (condition != RuleClauseConditionOperator.And)
								{
									// Expression.Or and And are non-short-circuit; on bool
									// operands they still give logical results.
									expression1 = Expression.Or(expression1, binaryExpression);
								}
								else
								{
									expression1 = Expression.And(expression1, binaryExpression);
								}
							}
						}
						else if (ruleClause.CriteriaObject.EqualsIgnoreCase("ProductProperty"))
						{
							MemberExpression memberExpression1 = Expression.Property(item, ruleClause.CriteriaProperty);
							Type type1 = type.GetProperty(ruleClause.CriteriaProperty).PropertyType;
							ExpressionType expressionType1 = ExpressionType.Equal;
							if (Enum.TryParse<ExpressionType>(this.ExpressionOperatorMappings[ruleClause.ComparisonOperator], out expressionType1))
							{
								ConstantExpression constantExpression1 = Expression.Constant(Convert.ChangeType(ruleClause.SimpleValue, type1));
								BinaryExpression binaryExpression1 = Expression.MakeBinary(expressionType1, memberExpression1, constantExpression1);
								if (expression1 == null)
								{
									expression1 = binaryExpression1;
								}
								else if (condition != RuleClauseConditionOperator.And)
								{
									expression1 = Expression.Or(expression1, binaryExpression1);
								}
								else
								{
									expression1 = Expression.And(expression1, binaryExpression1);
								}
							}
						}
					}
					condition = ruleClause.Condition;
				}
				// A group whose clauses were all skipped leaves expression1 null and is left out
				// of the match.
				if (expression1 == null)
				{
					continue;
				}
				if (expression == null)
				{
					expression = expression1;
				}
				else if (condition != RuleClauseConditionOperator.And)
				{
					expression = Expression.Or(expression, expression1);
				}
				else
				{
					expression = Expression.And(expression, expression1);
				}
			}
			// With no clauses the expression is null and Lambda throws, so GetMatchingProducts
			// needs at least one usable clause.
			return Expression.Lambda<Func<Product, bool>>(expression, new ParameterExpression[] { item }).Compile();
		}
	}
}
