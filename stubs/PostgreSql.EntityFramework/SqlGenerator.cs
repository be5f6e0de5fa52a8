// Part of the stand-in EF6 provider for PostgreSQL (see ProviderServices.cs): turns EF6's command
// trees (queries, inserts, updates, deletes) into PostgreSQL SQL. Each relational node becomes a
// sub-select whose columns are named c1, c2, ...; a variable bound to a node reads its columns through
// the property path they stand for. Names of tables and columns are lower-cased, so that the
// program's own SQL, which names them unquoted, finds them.
namespace PostgreSql.EntityFramework
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Common.CommandTrees.ExpressionBuilder;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Globalization;
    using System.Linq;
    using Npgsql;

    internal sealed class SqlGenerator
    {
        private sealed class Rel
        {
            public Rel(string select, List<KeyValuePair<string, string>> columns, string table = null)
            {
                this.Select = select;
                this.Columns = columns;
                this.From = table ?? "(" + select + ")";
            }

            /// <summary>The statement, or null for a table.</summary>
            public string Select { get; }

            public string From { get; }

            /// <summary>Property path ("" for a scalar element) and quoted column name, in the element type's order.</summary>
            public List<KeyValuePair<string, string>> Columns { get; }

            public string Statement => this.Select ?? "SELECT * FROM " + this.From;

            public string Column(string path)
            {
                foreach (var column in this.Columns)
                {
                    if (column.Key == path)
                    {
                        return column.Value;
                    }
                }

                throw new InvalidOperationException("No column for '" + path + "'.");
            }
        }

        private sealed class Binding
        {
            public Binding(string alias, Rel rel)
            {
                this.Alias = alias;
                this.Rel = rel;
            }

            /// <summary>The alias in the FROM clause; null in an insert, update or delete, whose columns stand alone.</summary>
            public string Alias { get; }

            public Rel Rel { get; }

            public string Column(string path) => this.Alias == null ? this.Rel.Column(path) : this.Alias + "." + this.Rel.Column(path);
        }

        private readonly Dictionary<string, Stack<Binding>> scope = new Dictionary<string, Stack<Binding>>();
        private readonly NpgsqlCommand command;
        private int aliases;

        private SqlGenerator(NpgsqlCommand command)
        {
            this.command = command;
        }

        /// <summary>The SQL of a tree; the values of an insert, update or delete go in as parameters of the command.</summary>
        public static string Generate(DbCommandTree tree, NpgsqlCommand command)
        {
            var generator = new SqlGenerator(command);
            switch (tree)
            {
                case DbQueryCommandTree query:
                    return generator.Relation(query.Query).Statement;
                case DbInsertCommandTree insert:
                    return generator.Insert(insert);
                case DbUpdateCommandTree update:
                    return generator.Update(update);
                case DbDeleteCommandTree delete:
                    return generator.Delete(delete);
                default:
                    throw new NotSupportedException("The PostgreSQL provider does not run " + tree.GetType().Name + ".");
            }
        }

        public static string Quote(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

        public static string TableName(EntitySetBase set)
        {
            var entitySet = (EntitySet)set;
            return Quote(entitySet.Schema ?? "dbo") + "." + Quote(entitySet.Table ?? entitySet.Name);
        }

        private static string Join(string prefix, string name) => prefix.Length == 0 ? name : name.Length == 0 ? prefix : prefix + "." + name;

        private static bool IsPrimitive(TypeUsage type) => type.EdmType is PrimitiveType || type.EdmType is EnumType;

        private static IList<EdmProperty> Properties(EdmType type) => ((StructuralType)type).Members.OfType<EdmProperty>().ToList();

        private static IEnumerable<KeyValuePair<string, TypeUsage>> Leaves(TypeUsage type, string prefix)
        {
            if (IsPrimitive(type))
            {
                return new[] { new KeyValuePair<string, TypeUsage>(prefix, type) };
            }

            return Properties(type.EdmType).SelectMany(o => Leaves(o.TypeUsage, Join(prefix, o.Name)));
        }

        private static EdmType ElementType(TypeUsage collection) => ((CollectionType)collection.EdmType).TypeUsage.EdmType;

        private string NewAlias() => "t" + ++this.aliases;

        private void Push(string variable, Binding binding)
        {
            if (!this.scope.TryGetValue(variable, out var stack))
            {
                this.scope[variable] = stack = new Stack<Binding>();
            }

            stack.Push(binding);
        }

        private void Pop(string variable) => this.scope[variable].Pop();

        private Binding Lookup(string variable) => this.scope[variable].Peek();

        // ---- relational nodes ----

        private Rel Relation(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    var set = ((DbScanExpression)e).Target;
                    return new Rel(null, Properties(set.ElementType).Select(o => new KeyValuePair<string, string>(o.Name, Quote(o.Name))).ToList(), TableName(set));
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return this.PassThrough(filter.Input, () => " WHERE " + this.Scalar(filter.Predicate));
                case DbExpressionKind.Project:
                    return this.Project((DbProjectExpression)e);
                case DbExpressionKind.Sort:
                    var sort = (DbSortExpression)e;
                    return this.PassThrough(sort.Input, () => this.OrderBy(sort.SortOrder));
                case DbExpressionKind.Skip:
                    var skip = (DbSkipExpression)e;
                    return this.PassThrough(skip.Input, () => this.OrderBy(skip.SortOrder) + " OFFSET " + this.Scalar(skip.Count));
                case DbExpressionKind.Limit:
                    return this.Limit((DbLimitExpression)e);
                case DbExpressionKind.Distinct:
                    return this.PassThrough(((DbDistinctExpression)e).Argument.BindAs("distinct"), () => string.Empty, "DISTINCT ");
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                    var join = (DbJoinExpression)e;
                    var kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT JOIN " : " FULL JOIN ";
                    return this.Joined(new[] { join.Left, join.Right }, (aliases, rels) => aliases.Length == 1 ? string.Empty : kind + rels[1].From + " AS " + aliases[1] + " ON " + this.Scalar(join.JoinCondition));
                case DbExpressionKind.CrossJoin:
                    return this.Joined(((DbCrossJoinExpression)e).Inputs, (aliases, rels) => " CROSS JOIN " + rels[aliases.Length - 1].From + " AS " + aliases[aliases.Length - 1]);
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                    var apply = (DbApplyExpression)e;
                    return this.Joined(new[] { apply.Input, apply.Apply }, (aliases, rels) =>
                    {
                        if (aliases.Length == 1)
                        {
                            return string.Empty;
                        }

                        var lateral = rels[1].Select == null ? string.Empty : "LATERAL ";
                        return e.ExpressionKind == DbExpressionKind.CrossApply
                            ? " CROSS JOIN " + lateral + rels[1].From + " AS " + aliases[1]
                            : " LEFT JOIN " + lateral + rels[1].From + " AS " + aliases[1] + " ON TRUE";
                    });
                case DbExpressionKind.GroupBy:
                    return this.GroupBy((DbGroupByExpression)e);
                case DbExpressionKind.UnionAll:
                case DbExpressionKind.Intersect:
                case DbExpressionKind.Except:
                    var binary = (DbBinaryExpression)e;
                    var op = e.ExpressionKind == DbExpressionKind.UnionAll ? " UNION ALL " : e.ExpressionKind == DbExpressionKind.Intersect ? " INTERSECT " : " EXCEPT ";
                    return this.SetOperation(new[] { this.Relation(binary.Left), this.Relation(binary.Right) }, op);
                case DbExpressionKind.NewInstance:
                    // A collection written out, such as the single row that a query without a source reads.
                    var rows = ((DbNewInstanceExpression)e).Arguments.Select(o => this.Select(this.Flatten(o), string.Empty)).ToList();
                    if (rows.Count == 0)
                    {
                        var nulls = Leaves(((CollectionType)e.ResultType.EdmType).TypeUsage, string.Empty)
                            .Select(o => new KeyValuePair<string, string>(o.Key, "CAST(NULL AS " + Types.PgType(o.Value) + ")")).ToList();
                        return this.Select(nulls, " WHERE FALSE");
                    }

                    return rows.Count == 1 ? rows[0] : this.SetOperation(rows, " UNION ALL ");
                default:
                    throw new NotSupportedException("The PostgreSQL provider does not translate " + e.ExpressionKind + ".");
            }
        }

        /// <summary>All the input's columns, under its own names, with a WHERE, ORDER BY or paging after.</summary>
        private Rel PassThrough(DbExpressionBinding input, Func<string> clauses, string distinct = "")
        {
            var rel = this.Relation(input.Expression);
            var alias = this.NewAlias();
            this.Push(input.VariableName, new Binding(alias, rel));
            try
            {
                return new Rel("SELECT " + distinct + alias + ".* FROM " + rel.From + " AS " + alias + clauses(), rel.Columns);
            }
            finally
            {
                this.Pop(input.VariableName);
            }
        }

        private Rel Select(List<KeyValuePair<string, string>> columns, string rest, string distinct = "")
        {
            var names = columns.Select((o, i) => "c" + (i + 1)).ToList();
            var list = columns.Count == 0 ? "1 AS c0" : string.Join(", ", columns.Select((o, i) => o.Value + " AS " + names[i]));
            return new Rel("SELECT " + distinct + list + rest, columns.Select((o, i) => new KeyValuePair<string, string>(o.Key, names[i])).ToList());
        }

        private Rel Project(DbProjectExpression project)
        {
            // A sort right under the projection orders the projection itself, so the order is the outermost.
            var sort = project.Input.Expression as DbSortExpression;
            var rel = this.Relation(sort != null ? sort.Input.Expression : project.Input.Expression);
            var alias = this.NewAlias();
            var binding = new Binding(alias, rel);
            this.Push(project.Input.VariableName, binding);
            if (sort != null)
            {
                this.Push(sort.Input.VariableName, binding);
            }

            try
            {
                var columns = this.Flatten(project.Projection);
                return this.Select(columns, " FROM " + rel.From + " AS " + alias + (sort != null ? this.OrderBy(sort.SortOrder) : string.Empty));
            }
            finally
            {
                this.Pop(project.Input.VariableName);
                if (sort != null)
                {
                    this.Pop(sort.Input.VariableName);
                }
            }
        }

        private Rel Limit(DbLimitExpression limit)
        {
            var count = this.Scalar(limit.Limit);
            switch (limit.Argument)
            {
                case DbSortExpression sort:
                    return this.PassThrough(sort.Input, () => this.OrderBy(sort.SortOrder) + (limit.WithTies ? " FETCH FIRST (" + count + ") ROWS WITH TIES" : " LIMIT " + count));
                case DbSkipExpression skip:
                    return this.PassThrough(skip.Input, () => this.OrderBy(skip.SortOrder) + " OFFSET " + this.Scalar(skip.Count) + " LIMIT " + count);
                default:
                    return this.PassThrough(limit.Argument.BindAs("limit"), () => " LIMIT " + count);
            }
        }

        private Rel Joined(IList<DbExpressionBinding> inputs, Func<string[], Rel[], string> joinClause)
        {
            var aliases = new List<string>();
            var rels = new List<Rel>();
            var from = new List<string>();
            foreach (var input in inputs)
            {
                // Each input sees those before it (an apply's right side reads its left).
                rels.Add(this.Relation(input.Expression));
                aliases.Add(this.NewAlias());
                this.Push(input.VariableName, new Binding(aliases.Last(), rels.Last()));
                from.Add(joinClause(aliases.ToArray(), rels.ToArray()));
            }

            try
            {
                var columns = inputs.SelectMany((o, i) => rels[i].Columns.Select(c => new KeyValuePair<string, string>(Join(o.VariableName, c.Key), aliases[i] + "." + c.Value))).ToList();
                return this.Select(columns, " FROM " + rels[0].From + " AS " + aliases[0] + string.Concat(from));
            }
            finally
            {
                foreach (var input in inputs)
                {
                    this.Pop(input.VariableName);
                }
            }
        }

        private Rel GroupBy(DbGroupByExpression group)
        {
            var rel = this.Relation(group.Input.Expression);
            var alias = this.NewAlias();
            var binding = new Binding(alias, rel);
            this.Push(group.Input.VariableName, binding);
            this.Push(group.Input.GroupVariableName, binding);
            try
            {
                var row = Properties(ElementType(group.ResultType));
                var columns = new List<KeyValuePair<string, string>>();
                var keys = new List<string>();
                foreach (var key in group.Keys)
                {
                    var sql = this.Scalar(key);
                    columns.Add(new KeyValuePair<string, string>(row[columns.Count].Name, sql));
                    // A bare number in GROUP BY would name a column of the select list.
                    keys.Add(key is DbConstantExpression ? "CAST(" + sql + " AS " + Types.PgType(key.ResultType) + ")" : sql);
                }

                foreach (var aggregate in group.Aggregates)
                {
                    columns.Add(new KeyValuePair<string, string>(row[columns.Count].Name, this.Aggregate((DbFunctionAggregate)aggregate)));
                }

                return this.Select(columns, " FROM " + rel.From + " AS " + alias + (keys.Count == 0 ? string.Empty : " GROUP BY " + string.Join(", ", keys)));
            }
            finally
            {
                this.Pop(group.Input.VariableName);
                this.Pop(group.Input.GroupVariableName);
            }
        }

        private string Aggregate(DbFunctionAggregate aggregate)
        {
            var argument = (aggregate.Distinct ? "DISTINCT " : string.Empty) + string.Join(", ", aggregate.Arguments.Select(this.Scalar));
            var name = aggregate.Function.Name;
            switch (name)
            {
                case "Count":
                    return "CAST(COUNT(" + argument + ") AS integer)";
                case "BigCount":
                    return "COUNT(" + argument + ")";
                case "Sum":
                case "Avg":
                case "Max":
                case "Min":
                    return "CAST(" + name.ToUpperInvariant() + "(" + argument + ") AS " + Types.PgType(aggregate.ResultType) + ")";
                case "StDev":
                    return "stddev_samp(" + argument + ")";
                case "StDevP":
                    return "stddev_pop(" + argument + ")";
                case "Var":
                    return "var_samp(" + argument + ")";
                case "VarP":
                    return "var_pop(" + argument + ")";
                default:
                    throw new NotSupportedException("The PostgreSQL provider does not translate the aggregate " + name + ".");
            }
        }

        private Rel SetOperation(IList<Rel> rels, string op)
        {
            var names = rels[0].Columns.Select((o, i) => "c" + (i + 1)).ToList();
            var selects = rels.Select(rel =>
            {
                var alias = this.NewAlias();
                return "SELECT " + string.Join(", ", rel.Columns.Select((o, i) => alias + "." + o.Value + " AS " + names[i])) + " FROM " + rel.From + " AS " + alias;
            });
            return new Rel(string.Join(op, selects), rels[0].Columns.Select((o, i) => new KeyValuePair<string, string>(o.Key, names[i])).ToList());
        }

        private string OrderBy(IList<DbSortClause> keys)
        {
            // SQL Server puts nulls first when ascending, PostgreSQL last: keep SQL Server's order.
            return " ORDER BY " + string.Join(", ", keys.Select(o =>
            {
                var sql = this.Scalar(o.Expression);
                sql = o.Expression is DbConstantExpression ? "CAST(" + sql + " AS " + Types.PgType(o.Expression.ResultType) + ")" : sql;
                return sql + (o.Ascending ? " ASC NULLS FIRST" : " DESC NULLS LAST");
            }));
        }

        // ---- values and rows ----

        /// <summary>The columns of an expression: one for a scalar, one for each property of a row or entity.</summary>
        private List<KeyValuePair<string, string>> Flatten(DbExpression e)
        {
            var output = new List<KeyValuePair<string, string>>();
            this.Flatten(e, string.Empty, output);
            return output;
        }

        private void Flatten(DbExpression e, string prefix, List<KeyValuePair<string, string>> output)
        {
            if (IsPrimitive(e.ResultType))
            {
                output.Add(new KeyValuePair<string, string>(prefix, this.Scalar(e)));
                return;
            }

            switch (e)
            {
                case DbNewInstanceExpression newInstance:
                    var properties = Properties(e.ResultType.EdmType);
                    for (var i = 0; i < newInstance.Arguments.Count; i++)
                    {
                        this.Flatten(newInstance.Arguments[i], Join(prefix, properties[i].Name), output);
                    }

                    break;
                case DbNullExpression _:
                    output.AddRange(Leaves(e.ResultType, prefix).Select(o => new KeyValuePair<string, string>(o.Key, "CAST(NULL AS " + Types.PgType(o.Value) + ")")));
                    break;
                case DbTreatExpression treat:
                    this.Flatten(treat.Argument, prefix, output);
                    break;
                case DbCaseExpression caseExpression:
                    var thens = caseExpression.Then.Select(this.Flatten).ToList();
                    var otherwise = this.Flatten(caseExpression.Else);
                    var whens = caseExpression.When.Select(this.Scalar).ToList();
                    for (var i = 0; i < otherwise.Count; i++)
                    {
                        var sql = "CASE" + string.Concat(whens.Select((w, j) => " WHEN " + w + " THEN " + thens[j][i].Value)) + " ELSE " + otherwise[i].Value + " END";
                        output.Add(new KeyValuePair<string, string>(Join(prefix, otherwise[i].Key), sql));
                    }

                    break;
                default:
                    var binding = this.Resolve(e, out var path);
                    foreach (var column in binding.Rel.Columns.Where(o => path.Length == 0 || o.Key == path || o.Key.StartsWith(path + ".", StringComparison.Ordinal)))
                    {
                        output.Add(new KeyValuePair<string, string>(Join(prefix, column.Key.Substring(path.Length).TrimStart('.')), binding.Column(column.Key)));
                    }

                    break;
            }
        }

        /// <summary>The variable a chain of property reads starts from, and the path they follow.</summary>
        private Binding Resolve(DbExpression e, out string path)
        {
            var names = new List<string>();
            while (true)
            {
                if (e is DbPropertyExpression property)
                {
                    names.Insert(0, property.Property.Name);
                    e = property.Instance;
                }
                else if (e is DbTreatExpression treat)
                {
                    e = treat.Argument;
                }
                else
                {
                    break;
                }
            }

            path = string.Join(".", names);
            if (e is DbVariableReferenceExpression variable)
            {
                return this.Lookup(variable.VariableName);
            }

            throw new NotSupportedException("The PostgreSQL provider does not translate a property of " + e.ExpressionKind + ".");
        }

        private string Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    var constant = (DbConstantExpression)e;
                    return this.command == null || !this.Dml ? Literal(constant.Value) : this.Parameter(constant.Value, e.ResultType);
                case DbExpressionKind.Null:
                    return this.Dml ? "NULL" : "CAST(NULL AS " + Types.PgType(e.ResultType) + ")";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.VariableReference:
                case DbExpressionKind.Property:
                    if (e is DbPropertyExpression p && p.Instance is DbNewInstanceExpression n)
                    {
                        return this.Scalar(n.Arguments[Properties(n.ResultType.EdmType).IndexOf((EdmProperty)p.Property)]);
                    }

                    var binding = this.Resolve(e, out var path);
                    return binding.Column(path);
                // PostgreSQL compares strings case-sensitively and counts trailing spaces. Under
                // SQL Server's default collations, 'Abc' = 'abc ' is true; here it is false.
                case DbExpressionKind.Equals: return this.Binary(e, " = ");
                case DbExpressionKind.NotEquals: return this.Binary(e, " <> ");
                case DbExpressionKind.LessThan: return this.Binary(e, " < ");
                case DbExpressionKind.LessThanOrEquals: return this.Binary(e, " <= ");
                case DbExpressionKind.GreaterThan: return this.Binary(e, " > ");
                case DbExpressionKind.GreaterThanOrEquals: return this.Binary(e, " >= ");
                case DbExpressionKind.And: return this.Binary(e, " AND ");
                case DbExpressionKind.Or: return this.Binary(e, " OR ");
                case DbExpressionKind.Not: return "(NOT " + this.Scalar(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull: return "(" + this.Scalar(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Plus: return this.Arithmetic(e, " + ");
                case DbExpressionKind.Minus: return this.Arithmetic(e, " - ");
                case DbExpressionKind.Multiply: return this.Arithmetic(e, " * ");
                case DbExpressionKind.Divide: return this.Arithmetic(e, " / ");
                case DbExpressionKind.Modulo: return this.Arithmetic(e, " % ");
                case DbExpressionKind.UnaryMinus: return "(-" + this.Scalar(((DbArithmeticExpression)e).Arguments[0]) + ")";
                case DbExpressionKind.Case:
                    var c = (DbCaseExpression)e;
                    return "CASE" + string.Concat(c.When.Select((w, i) => " WHEN " + this.Scalar(w) + " THEN " + this.Scalar(c.Then[i]))) + " ELSE " + this.Scalar(c.Else) + " END";
                case DbExpressionKind.Cast:
                    return "CAST(" + this.Scalar(((DbCastExpression)e).Argument) + " AS " + Types.PgType(e.ResultType) + ")";
                // PostgreSQL's LIKE is case-sensitive, so StartsWith, EndsWith and Contains
                // translated elsewhere in this class match case exactly, unlike SQL Server under
                // its default collations.
                case DbExpressionKind.Like:
                    var like = (DbLikeExpression)e;
                    return "(" + this.Scalar(like.Argument) + " LIKE " + this.Scalar(like.Pattern) + (like.Escape is DbNullExpression ? string.Empty : " ESCAPE " + this.Scalar(like.Escape)) + ")";
                case DbExpressionKind.In:
                    var inExpression = (DbInExpression)e;
                    return inExpression.List.Count == 0 ? "FALSE" : "(" + this.Scalar(inExpression.Item) + " IN (" + string.Join(", ", inExpression.List.Select(this.Scalar)) + "))";
                case DbExpressionKind.Function:
                    return this.Function((DbFunctionExpression)e);
                case DbExpressionKind.Element:
                    return "(" + this.Relation(((DbElementExpression)e).Argument).Statement + ")";
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + this.Relation(((DbIsEmptyExpression)e).Argument).Statement + "))";
                case DbExpressionKind.Any:
                case DbExpressionKind.All:
                    var quantifier = (DbQuantifierExpression)e;
                    var any = e.ExpressionKind == DbExpressionKind.Any;
                    var rel = this.PassThrough(quantifier.Input, () => " WHERE " + (any ? string.Empty : "NOT ") + this.Scalar(quantifier.Predicate));
                    return "(" + (any ? string.Empty : "NOT ") + "EXISTS (" + rel.Statement + "))";
                case DbExpressionKind.Treat:
                    return this.Scalar(((DbTreatExpression)e).Argument);
                default:
                    throw new NotSupportedException("The PostgreSQL provider does not translate " + e.ExpressionKind + ".");
            }
        }

        private bool Dml { get; set; }

        private string Binary(DbExpression e, string op)
        {
            var binary = (DbBinaryExpression)e;
            return "(" + this.Scalar(binary.Left) + op + this.Scalar(binary.Right) + ")";
        }

        private string Arithmetic(DbExpression e, string op)
        {
            var arguments = ((DbArithmeticExpression)e).Arguments;
            return "(" + this.Scalar(arguments[0]) + op + this.Scalar(arguments[1]) + ")";
        }

        private string Parameter(object value, TypeUsage type)
        {
            var name = "p" + this.command.Parameters.Count;
            this.command.Parameters.Add(new NpgsqlParameter(name, Types.DbType(type)) { Value = Types.Value(value) });
            return "@" + name;
        }

        private static string Literal(object value)
        {
            var invariant = CultureInfo.InvariantCulture;
            switch (value)
            {
                case null: return "NULL";
                case bool b: return b ? "TRUE" : "FALSE";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case Guid g: return "CAST('" + g + "' AS uuid)";
                case DateTime d: return "CAST('" + d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", invariant) + "' AS timestamp)";
                case DateTimeOffset o: return "CAST('" + o.ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", invariant) + "' AS timestamptz)";
                case TimeSpan t: return "CAST('" + t.ToString(@"hh\:mm\:ss\.ffffff", invariant) + "' AS time)";
                case byte[] bytes: return "CAST('\\x" + string.Concat(bytes.Select(o => o.ToString("x2"))) + "' AS bytea)";
                case double d: return "CAST('" + d.ToString("R", invariant) + "' AS double precision)";
                case float f: return "CAST('" + f.ToString("R", invariant) + "' AS real)";
                case decimal m: return "(" + m.ToString(invariant) + ")";
                case Enum e: return Literal(Types.Value(e));
                default: return "(" + Convert.ToString(value, invariant) + ")";
            }
        }

        private string Function(DbFunctionExpression f)
        {
            var a = f.Arguments.Select(this.Scalar).ToList();
            if (f.Function.NamespaceName != "Edm")
            {
                return (f.Function.StoreFunctionNameAttribute ?? f.Function.Name) + "(" + string.Join(", ", a) + ")";
            }

            var name = f.Function.Name;
            switch (name)
            {
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                case "Contains": return "(strpos(" + a[0] + ", " + a[1] + ") > 0)";
                case "StartsWith": return "starts_with(" + a[0] + ", " + a[1] + ")";
                case "EndsWith": return "(right(" + a[0] + ", length(" + a[1] + ")) = " + a[1] + ")";
                case "IndexOf": return "strpos(" + a[1] + ", " + a[0] + ")";
                // PostgreSQL's length counts trailing spaces, while SQL Server's LEN drops them,
                // so 'ab ' gives 3 here and 2 there.
                case "Length": return "length(" + a[0] + ")";
                case "Substring": return "substr(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "Left":
                case "Right":
                case "Replace":
                case "Reverse":
                case "Abs":
                case "Ceiling":
                case "Floor":
                case "Power":
                    return name.ToLowerInvariant() + "(" + string.Join(", ", a) + ")";
                case "ToLower": return "lower(" + a[0] + ")";
                case "ToUpper": return "upper(" + a[0] + ")";
                case "Trim": return "btrim(" + a[0] + ")";
                case "LTrim": return "ltrim(" + a[0] + ")";
                case "RTrim": return "rtrim(" + a[0] + ")";
                case "Round":
                case "Truncate":
                    var call = (name == "Round" ? "round" : "trunc") + "(CAST(" + a[0] + " AS numeric)" + (a.Count > 1 ? ", " + a[1] : string.Empty) + ")";
                    return "CAST(" + call + " AS " + Types.PgType(f.ResultType) + ")";
                case "Year":
                case "Month":
                case "Day":
                case "Hour":
                case "Minute":
                    return "CAST(EXTRACT(" + name.ToUpperInvariant() + " FROM " + a[0] + ") AS integer)";
                case "Second": return "CAST(floor(EXTRACT(SECOND FROM " + a[0] + ")) AS integer)";
                case "Millisecond": return "(CAST(floor(EXTRACT(MILLISECONDS FROM " + a[0] + ")) AS integer) % 1000)";
                case "DayOfYear": return "CAST(EXTRACT(DOY FROM " + a[0] + ") AS integer)";
                // LOCALTIMESTAMP and now() give the start time of the current transaction, so
                // every statement in one transaction sees the same value. SQL Server's
                // current-time functions are read per statement.
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "CurrentUtcDateTime": return "(now() AT TIME ZONE 'UTC')";
                case "CurrentDateTimeOffset": return "now()";
                case "TruncateTime": return "date_trunc('day', " + a[0] + ")";
                case "AddYears": return this.Add(a, "year");
                case "AddMonths": return this.Add(a, "month");
                case "AddDays": return this.Add(a, "day");
                case "AddHours": return this.Add(a, "hour");
                case "AddMinutes": return this.Add(a, "minute");
                case "AddSeconds": return this.Add(a, "second");
                case "AddMilliseconds": return this.Add(a, "millisecond");
                case "DiffYears": return "CAST(EXTRACT(YEAR FROM " + a[1] + ") - EXTRACT(YEAR FROM " + a[0] + ") AS integer)";
                case "DiffMonths": return "CAST((EXTRACT(YEAR FROM " + a[1] + ") - EXTRACT(YEAR FROM " + a[0] + ")) * 12 + EXTRACT(MONTH FROM " + a[1] + ") - EXTRACT(MONTH FROM " + a[0] + ") AS integer)";
                case "DiffDays": return "(CAST(" + a[1] + " AS date) - CAST(" + a[0] + " AS date))";
                case "DiffHours": return this.Diff(a, "hour", 3600);
                case "DiffMinutes": return this.Diff(a, "minute", 60);
                case "DiffSeconds": return this.Diff(a, "second", 1);
                case "DiffMilliseconds": return "CAST(floor(EXTRACT(EPOCH FROM (" + a[1] + " - " + a[0] + ")) * 1000) AS integer)";
                case "NewGuid": return "gen_random_uuid()";
                case "BitwiseAnd": return "(" + a[0] + " & " + a[1] + ")";
                case "BitwiseOr": return "(" + a[0] + " | " + a[1] + ")";
                case "BitwiseXor": return "(" + a[0] + " # " + a[1] + ")";
                case "BitwiseNot": return "(~" + a[0] + ")";
                default:
                    throw new NotSupportedException("The PostgreSQL provider does not translate the function " + name + ".");
            }
        }

        private string Add(List<string> a, string unit) => "(" + a[0] + " + " + a[1] + " * INTERVAL '1 " + unit + "')";

        private string Diff(List<string> a, string unit, int seconds)
        {
            return "CAST(floor(EXTRACT(EPOCH FROM (date_trunc('" + unit + "', " + a[1] + ") - date_trunc('" + unit + "', " + a[0] + "))) / " + seconds + ") AS integer)";
        }

        // ---- insert, update, delete ----

        private string Target(DbModificationCommandTree tree)
        {
            var set = ((DbScanExpression)tree.Target.Expression).Target;
            this.Push(tree.Target.VariableName, new Binding(null, this.Relation(tree.Target.Expression)));
            this.Dml = true;
            return TableName(set);
        }

        private string SetValue(DbSetClause clause)
        {
            var property = ((DbPropertyExpression)clause.Property).Property;
            return clause.Value is DbConstantExpression constant ? this.Parameter(constant.Value, property.TypeUsage) : this.Scalar(clause.Value);
        }

        /// <summary>EF6 reads the returned columns by the names of their properties.</summary>
        private string Returning(DbExpression returning) => returning == null ? string.Empty : " RETURNING " + string.Join(", ", this.Flatten(returning).Select(o => o.Value + " AS \"" + o.Key.Replace("\"", "\"\"") + "\""));

        private string Insert(DbInsertCommandTree tree)
        {
            var table = this.Target(tree);
            var clauses = tree.SetClauses.Cast<DbSetClause>().ToList();
            var sql = clauses.Count == 0
                ? "INSERT INTO " + table + " DEFAULT VALUES"
                : "INSERT INTO " + table + " (" + string.Join(", ", clauses.Select(o => Quote(((DbPropertyExpression)o.Property).Property.Name))) + ") VALUES (" + string.Join(", ", clauses.Select(this.SetValue)) + ")";
            return sql + this.Returning(tree.Returning);
        }

        private string Update(DbUpdateCommandTree tree)
        {
            var table = this.Target(tree);
            var clauses = tree.SetClauses.Cast<DbSetClause>().ToList();
            // With nothing to set (a save that only checks the row or reads its store values), the key is set to itself.
            var key = Quote(((EntitySet)((DbScanExpression)tree.Target.Expression).Target).ElementType.KeyMembers[0].Name);
            var set = clauses.Count == 0 ? key + " = " + key : string.Join(", ", clauses.Select(o => Quote(((DbPropertyExpression)o.Property).Property.Name) + " = " + this.SetValue(o)));
            return "UPDATE " + table + " SET " + set + " WHERE " + this.Scalar(tree.Predicate) + this.Returning(tree.Returning);
        }

        private string Delete(DbDeleteCommandTree tree)
        {
            var table = this.Target(tree);
            return "DELETE FROM " + table + " WHERE " + this.Scalar(tree.Predicate);
        }
    }
}
