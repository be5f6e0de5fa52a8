// Stand-in for the unserved Z.EntityFramework.Plus package: the batch delete that the EF6 data
// provider (031 EntityFrameworkDataProvider.BatchDelete) calls. It deletes, straight in the
// database and without loading entities, the rows of an EF6 query's table whose key the query
// returns, batch by batch (SQL Server syntax, the platform's database; names unquoted on another
// database, such as PostgreSQL, which folds them as its tables are named). Entities with a single-column
// key only, as every IBusinessObject is.
namespace Z.EntityFramework.Plus
{
	using System;
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Data.Entity.Core.EntityClient;
	using System.Data.Entity.Core.Mapping;
	using System.Data.Entity.Core.Metadata.Edm;
	using System.Data.Entity.Core.Objects;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Reflection;

	/// <summary>
	/// The options of one batch delete: the rows deleted by each statement (0 or less: all in one) and
	/// a hook that sees each command before it runs.
	/// </summary>
	public class BatchDelete
	{
		public int BatchSize { get; set; }

		public Action<DbCommand> Executing { get; set; }
	}

	public static class BatchDeleteExtensions
	{
		/// <summary>
		/// Deletes the rows that the query selects and returns how many went. Entities that the
		/// context already tracks stay as they are.
		/// </summary>
		public static int Delete<T>(this IQueryable<T> query, Action<BatchDelete> batchDeleteBuilder)
			where T : class
		{
			var options = new BatchDelete();
			batchDeleteBuilder?.Invoke(options);

			var objectQuery = GetObjectQuery(query);
			var context = objectQuery.Context;
			var table = GetTable(context.MetadataWorkspace, typeof(T), ((EntityConnection)context.Connection).StoreConnection.GetType().Name == "SqlConnection");

			var parameter = Expression.Parameter(typeof(T), "o");
			var key = Expression.Property(parameter, table.KeyProperty);
			Expression keys = Expression.Call(typeof(Queryable), "Select", new[] { typeof(T), key.Type }, query.Expression, Expression.Quote(Expression.Lambda(key, parameter)));
			if (options.BatchSize > 0)
			{
				keys = Expression.Call(typeof(Queryable), "Take", new[] { key.Type }, keys, Expression.Constant(options.BatchSize));
			}

			var keyQuery = GetObjectQuery(query.Provider.CreateQuery(keys));
			var sql = "DELETE FROM " + table.Name + " WHERE " + table.KeyColumn + " IN (" + keyQuery.ToTraceString() + ")";

			var entityConnection = (EntityConnection)context.Connection;
			var connection = entityConnection.StoreConnection;
			var opened = false;
			if (connection.State != System.Data.ConnectionState.Open)
			{
				connection.Open();
				opened = true;
			}

			try
			{
				var total = 0;
				int deleted;
				do
				{
					using (var command = connection.CreateCommand())
					{
						command.CommandText = sql;
						command.Transaction = entityConnection.CurrentTransaction?.StoreTransaction;
						foreach (var objectParameter in keyQuery.Parameters)
						{
							var dbParameter = command.CreateParameter();
							dbParameter.ParameterName = "@" + objectParameter.Name;
							dbParameter.Value = objectParameter.Value ?? DBNull.Value;
							command.Parameters.Add(dbParameter);
						}

						options.Executing?.Invoke(command);
						deleted = command.ExecuteNonQuery();
						total += deleted;
					}
				}
				while (options.BatchSize > 0 && deleted >= options.BatchSize);

				return total;
			}
			finally
			{
				if (opened)
				{
					connection.Close();
				}
			}
		}

		/// <summary>
		/// The ObjectQuery behind a DbSet query (DbQuery keeps it in its internal query) or the query
		/// itself when it is one.
		/// </summary>
		private static ObjectQuery GetObjectQuery(IQueryable query)
		{
			if (query is ObjectQuery objectQuery)
			{
				return objectQuery;
			}

			const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			var adapter = query.GetType().GetInterfaces().FirstOrDefault(o => o.Name == "IInternalQueryAdapter");
			var internalQuery = adapter?.GetProperty("InternalQuery", Flags)?.GetValue(query);
			objectQuery = internalQuery?.GetType().GetProperty("ObjectQuery", Flags)?.GetValue(internalQuery) as ObjectQuery;

			return objectQuery ?? throw new NotSupportedException("Only Entity Framework 6 queries can be batch deleted.");
		}

		/// <summary>
		/// The quoted table of an entity type and its key property and column, from the model's
		/// mapping.
		/// </summary>
		private static MappedTable GetTable(MetadataWorkspace workspace, Type type, bool sqlServer)
		{
			var objectItems = (ObjectItemCollection)workspace.GetItemCollection(DataSpace.OSpace);
			var objectType = workspace.GetItems<EntityType>(DataSpace.OSpace).Single(o => objectItems.GetClrType(o) == type);
			var conceptualType = workspace.GetItems<EntityType>(DataSpace.CSpace).Single(o => o.Name == objectType.Name);
			if (conceptualType.KeyMembers.Count != 1)
			{
				throw new NotSupportedException("Batch delete needs an entity with a single-column key.");
			}

			var keyProperty = conceptualType.KeyMembers[0].Name;
			var baseTypes = new List<EntityTypeBase>();
			for (EntityTypeBase current = conceptualType; current != null; current = current.BaseType as EntityTypeBase)
			{
				baseTypes.Add(current);
			}

			var containerMapping = workspace.GetItems<EntityContainerMapping>(DataSpace.CSSpace).Single();
			var setMapping = containerMapping.EntitySetMappings.Single(o => baseTypes.Contains(o.EntitySet.ElementType));
			var fragment = setMapping.EntityTypeMappings
				.Where(o => o.EntityTypes.Any(baseTypes.Contains) || o.IsOfEntityTypes.Any(baseTypes.Contains))
				.SelectMany(o => o.Fragments)
				.First(o => o.PropertyMappings.OfType<ScalarPropertyMapping>().Any(p => p.Property.Name == keyProperty));
			var keyColumn = fragment.PropertyMappings.OfType<ScalarPropertyMapping>().First(o => o.Property.Name == keyProperty).Column.Name;

			var storeSet = fragment.StoreEntitySet;
			var tableName = storeSet.Table ?? storeSet.Name;
			var name = string.IsNullOrEmpty(storeSet.Schema) ? Quote(tableName, sqlServer) : Quote(storeSet.Schema, sqlServer) + "." + Quote(tableName, sqlServer);

			return new MappedTable { Name = name, KeyProperty = keyProperty, KeyColumn = name + "." + Quote(keyColumn, sqlServer) };
		}

		private static string Quote(string name, bool sqlServer)
		{
			return sqlServer ? "[" + name.Replace("]", "]]") + "]" : name;
		}

		private class MappedTable
		{
			public string Name { get; set; }

			public string KeyProperty { get; set; }

			public string KeyColumn { get; set; }
		}
	}
}
