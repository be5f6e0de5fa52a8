using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Data.Extensions;
using Microsoft.AspNetCore.DataProtection.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using SqlParameter = Microsoft.Data.SqlClient.SqlParameter;
using SqlParameterCollection = Microsoft.Data.SqlClient.SqlParameterCollection;

namespace Jalnotec.Data.Providers.EntityFramework
{
    /// <summary>
    /// Wraps one pooled-factory context; every method except the raw SqlConnection paths works
    /// against that single context, so callers share its tracking state and transaction.
    /// </summary>
    public class EntityFrameworkDataProvider : IDataProvider, IDependency, IDisposable
    {
        private readonly IDbContextFactory<CommerceContext> dbContextFactory;
        private CommerceContext commerceContext;

        private readonly MethodInfo stringTrimEndMethod = typeof(string).GetMethod("TrimEnd", new Type[0]);

        /// <summary>
        /// Maps each scalar type to a one-field Tuple so a key value can be wrapped and read back
        /// through Item1; EF then sees a member access and sends a SQL parameter instead of
        /// inlining a constant into the query text.
        /// </summary>
        private static readonly Dictionary<Type, Type> ParameterizableTypes = new Dictionary<Type, Type>
        {
            { typeof(bool), typeof(Tuple<bool>) },
            { typeof(byte), typeof(Tuple<byte>) },
            { typeof(DateTime), typeof(Tuple<DateTime>) },
            { typeof(DateTimeOffset), typeof(Tuple<DateTimeOffset>) },
            { typeof(decimal), typeof(Tuple<decimal>) },
            { typeof(double), typeof(Tuple<double>) },
            { typeof(float), typeof(Tuple<float>) },
            { typeof(Guid), typeof(Tuple<Guid>) },
            { typeof(short), typeof(Tuple<short>) },
            { typeof(int), typeof(Tuple<int>) },
            { typeof(long), typeof(Tuple<long>) },
            { typeof(sbyte), typeof(Tuple<sbyte>) },
            { typeof(bool?), typeof(Tuple<bool?>) },
            { typeof(byte?), typeof(Tuple<byte?>) },
            { typeof(DateTime?), typeof(Tuple<DateTime?>) },
            { typeof(DateTimeOffset?), typeof(Tuple<DateTimeOffset?>) },
            { typeof(decimal?), typeof(Tuple<decimal?>) },
            { typeof(double?), typeof(Tuple<double?>) },
            { typeof(float?), typeof(Tuple<float?>) },
            { typeof(Guid?), typeof(Tuple<Guid?>) },
            { typeof(short?), typeof(Tuple<short?>) },
            { typeof(int?), typeof(Tuple<int?>) },
            { typeof(long?), typeof(Tuple<long?>) },
            { typeof(sbyte?), typeof(Tuple<sbyte?>) },
            { typeof(string), typeof(Tuple<string>) },
        };

        /// <summary>
        /// One dictionary per T, built once by the static initializer; lookups ignore case so
        /// reader column names need not match property casing.
        /// </summary>
        private static class PropertiesByEntityType<T>
        {
            public static readonly Dictionary<string, PropertyInfo> Properties =
                typeof(T).GetProperties().ToDictionary(o => o.Name, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Per-type cache of the natural key properties, in the order NaturalKeys returns them; key
        /// values passed by callers must follow that same order.
        /// </summary>
        internal static class NaturalKeysForType<T>
            where T : class, IBusinessObject
        {
            public static readonly PropertyInfo[] Keys = typeof(T).NaturalKeys().ToArray();

            /// <summary>
            /// Matches values positionally against Keys; only the first keyValues.Length keys are
            /// compared, so a shorter array matches on a prefix of the key.
            /// </summary>
            public static readonly Func<IEnumerable<T>, object[], T> FirstOrDefault = (source, keyValues) =>
            {
                var properties = Keys;

                foreach (var instance in source)
                {
                    for (int i = 0; i < properties.Length && i < keyValues.Length; i++)
                    {
                        var objValue = keyValues[i];
                        var instanceValue = properties[i].GetValue(instance);

                        // Null on the entity matches only a null key value; a non-null entity
                        // value uses Equals, so types must match exactly (an int 5 does not equal
                        // a long 5).
                        if (instanceValue == null)
                        {
                            if (objValue != null)
                            {
                                break;
                            }
                        }
                        else if (!instanceValue.Equals(objValue))
                        {
                            break;
                        }

                        // Reached only when every compared position matched; for keyValues of
                        // length 2, the instance is returned after i == 1 passes.
                        if (i == keyValues.Length - 1)
                        {
                            return instance;
                        }
                    }
                }

                return null;
            };
        }

        public EntityFrameworkDataProvider(IDbContextFactory<CommerceContext> dbContextFactory)
        {
            this.dbContextFactory = dbContextFactory;
            // The context is created eagerly, so even a provider that never queries opens a
            // context that Dispose must release.
            this.commerceContext = dbContextFactory.CreateDbContext();
        }

        public void Dispose()
        {
            this.commerceContext?.Dispose();
        }

        public IDbConnection DbConnection => this.commerceContext.Database.GetDbConnection();

        /// <summary>Gets a value that indicates whether the context has a transaction, which is started via the <see cref="BeginTransaction()" /> method, running.</summary>
        /// <returns>true if the context has a transaction running; otherwise, false.</returns>
        public bool TransactionActive => this.commerceContext?.Database.CurrentTransaction != null;

        public void BeginTransaction()
        {
            this.commerceContext.Database.BeginTransaction();
        }

        public void BeginTransaction(IsolationLevel isolationLevel)
        {
            this.commerceContext.Database.BeginTransaction(isolationLevel);
        }

        public void CommitTransaction()
        {
            // Commit and rollback do nothing when no transaction is running, rather than throwing.
            this.commerceContext.Database.CurrentTransaction?.Commit();
        }

        public void RollbackTransaction()
        {
            this.commerceContext.Database.CurrentTransaction?.Rollback();
        }

        public void Save()
        {
            this.commerceContext.SaveChanges();
        }

        public Task SaveAsync()
        {
            return this.commerceContext.SaveChangesAsync();
        }

        public Task SaveAsync(CancellationToken cancellationToken)
        {
            return this.commerceContext.SaveChangesAsync(cancellationToken);
        }

        /// <summary>Releases all tracking entity objects from the context, and releases the context to be garbage collected.</summary>
        public void Clear(bool dispose = true)
        {
#pragma warning disable RunAnalyzersDuringLiveAnalysis // Suppress so we match the interface we derive from
            // Disposing swaps in a fresh context, which also drops any running transaction and
            // resets settings changed through SetConfiguration.
            if (dispose)
            {
                this.commerceContext.Dispose();
                this.commerceContext = this.dbContextFactory.CreateDbContext();
            }
            else
            {
                // detach all entities from the context so it can be reused
                foreach (var entry in this.commerceContext.ChangeTracker.Entries())
                {
                    entry.State = EntityState.Detached;
                }
            }
#pragma warning restore RunAnalyzersDuringLiveAnalysis // Suppress so we match the interface we derive from
        }

        public void DetectChanges()
        {
            this.commerceContext.ChangeTracker.DetectChanges();
        }

        /// <summary>Removes the Entity Framework cached copy of the specified value, if it exists in the cache.</summary>
        public void Evict(object value)
        {
#pragma warning disable RunAnalyzersDuringLiveAnalysis // Suppress so we match the interface we derive from
            this.commerceContext.Entry(value).State = EntityState.Detached;
#pragma warning restore RunAnalyzersDuringLiveAnalysis // Suppress so we match the interface we derive from
        }

        public void Reattach<T>(T value)
            where T : class, IBusinessObject
        {
            this.commerceContext.Set<T>().Attach(value);
        }

        /// <summary>Release all resources used by the current instance of the dbContext.</summary>
        public void Close()
        {
            this.Dispose();
        }

        public void SqlExecuteNonQuery(string sql, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90, bool useTransaction = true)
        {
            if (string.IsNullOrWhiteSpace(sql))
            {
                throw new ArgumentNullException("sql");
            }

            if (commandTimeout <= 0)
            {
                throw new ArgumentOutOfRangeException("commandTimeout", "timeout must be set to at least 1 second");
            }

            if (useTransaction)
            {
                // The context timeout is saved and restored in finally so the longer per-call
                // timeout never leaks into later queries on this shared context, even when the
                // command throws.
                int? timeoutTemp = this.commerceContext.Database.GetCommandTimeout();

                try
                {
                    // Note: The second command timeout is intentional default the commerceContext is set pretty low(60 seconds) for this the timeout will revert back to the commerceContexts timeout which is sub optimal
                    this.commerceContext.Database.SetCommandTimeout(commandTimeout);
                    this.commerceContext.Database.ExecuteSqlRaw(sql, ConvertParameters(parameters));
                }
                finally
                {
                    this.commerceContext.Database.SetCommandTimeout(timeoutTemp);
                }
            }
            else
            {
                // Without a transaction the command runs on a separate connection from the
                // connection string, so it sees only committed data and is not rolled back with
                // the context's transaction.
                using var connection = new SqlConnection(ConnectionStringProvider.Current.ConnectionString);
                connection.Open();

                using var command = connection.CreateCommand();
                command.CommandTimeout = commandTimeout;
                command.CommandText = sql;
                AddParametersToCommand(parameters, command);

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The command will execute read the first column of the first row of resultset returned by the query.
        /// Additional columns or rows are ignored.
        /// </summary>
        public T SqlExecuteScalar<T>(string sql, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90)
        {
            using var connection = new SqlConnection(ConnectionStringProvider.Current.ConnectionString);
            connection.Open();

            // The command and reader here are not in using blocks; they end when the connection is
            // disposed on return.
            var command = connection.CreateCommand();
            command.CommandTimeout = commandTimeout;
            command.CommandText = sql;
            AddParametersToCommand(parameters, command);

            var reader = command.ExecuteReader();
            // A DBNull or an empty result yields default(T), so null and zero (or no row at all)
            // look the same to the caller.
            return reader.Read() && !reader.IsDBNull(0) ? reader.GetFieldValue<T>(0) : default(T);
        }

        public int SqlExecuteStoredProcedure(string storedProcedureName, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90)
        {
            using var connection = new SqlConnection(ConnectionStringProvider.Current.ConnectionString);
            connection.Open();

            using var command = connection.CreateCommand();
            command.CommandTimeout = commandTimeout;
            command.CommandText = storedProcedureName;
            command.CommandType = CommandType.StoredProcedure;
            AddParametersToCommand(parameters, command);

            return command.ExecuteNonQuery();
        }

        public void SqlExecuteStoredProcedure(string storedProcedureName, Action<DbDataReader> processResultSets, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90)
        {
            using var connection = new SqlConnection(ConnectionStringProvider.Current.ConnectionString);
            connection.Open();

            using var command = connection.CreateCommand();
            command.CommandTimeout = commandTimeout;
            command.CommandText = storedProcedureName;
            command.CommandType = CommandType.StoredProcedure;
            AddParametersToCommand(parameters, command);

            // Parameters are attached before this check, but with no callback the procedure is
            // never executed.
            if (processResultSets == null)
            {
                return;
            }

            // The reader lives only as long as this method; processResultSets must consume every
            // result set before returning.
            var dataReader = command.ExecuteReader();
            processResultSets(dataReader);
        }

        /// <summary>Gets a DbSet for the specified entity type. The entity type must be part of the model.</summary>
        /// <typeparam name="T">The type of entity for which a set should be returned.</typeparam>
        /// <returns>A set for the given entity type.</returns>
        public IQueryable<T> LinqQuery<T>()
            where T : class, IBusinessObject
        {
            return this.commerceContext.Set<T>();
        }

        public IQueryable<T> LinqQueryAsNoTracking<T>()
            where T : class, IBusinessObject
        {
            return this.commerceContext.Set<T>().AsNoTracking();
        }

        /// <summary>
        /// Gets all the entities of the specified type that are current in entity framework.
        /// Including entities that have not yet been saved to the database.
        /// </summary>
        /// <typeparam name="T">The type of entity.</typeparam>
        /// <returns>An IQueryable of the specified entity type.</returns>
        public IQueryable<T> LinqQueryLocal<T>()
            where T : class, IBusinessObject
        {
            return this.commerceContext.Set<T>().Local.AsQueryable();
        }

        /// <summary>Select objects into <typeparamref name="T" /> from database using sql query.</summary>
        /// <param name="sql">sql query.</param>
        /// <param name="parameters">Collection of <see cref="IDbDataParameter" /> to use as parameters of a dbContext stored procedure.</param>
        /// <param name="useAliasBinding">Use column names of object properties.</param>
        /// <param name="commandTimeout">The time in seconds to wait for the command to execute.</param>
        /// <typeparam name="T">Type derived from <see cref="IBusinessObject" />.</typeparam>
        /// <returns>Select objects into <typeparamref name="T" /> from database using sql query.</returns>
        public IEnumerable<T> SqlQuery<T>(string sql, Collection<IDbDataParameter> parameters = null, bool useAliasBinding = false, int commandTimeout = 90)
            where T : class
        {
            var timeoutTemp = this.commerceContext.Database.GetCommandTimeout();
            try
            {
                // Note: The second command timeout is intentional default the commerceContext is set pretty low(60 seconds) for this the timeout will revert back to the commerceContexts timeout which is sub optimal
                this.commerceContext.Database.SetCommandTimeout(commandTimeout);

                // Entity types go through the DbSet, so results are tracked. The query runs here,
                // before the finally block restores the saved timeout.
                if (typeof(IBusinessObject).IsAssignableFrom(typeof(T)))
                {
                    return this.commerceContext.Set<T>().FromSqlRaw(sql, ConvertParameters(parameters).ToArray()).ToList();
                }

                // Type names ending in "Dto" get FOR JSON PATH appended; SQL Server may split that
                // JSON across rows, so the rows are joined before deserializing. The sql must not
                // already end with ORDER BY options or FOR clauses that conflict.
                if (typeof(T).Name.EndsWith("Dto"))
                {
                    sql += " for json path";
                    var json = string.Join(string.Empty, commerceContext.Database
                        .SqlQueryRaw<string>(sql, ConvertParameters(parameters).ToArray()));
                    // An empty result deserializes to null and is replaced with an empty sequence.
                    return JsonConvert.DeserializeObject<IEnumerable<T>>(json) ?? Enumerable.Empty<T>();
                }

                return this.commerceContext.Database.SqlQueryRaw<T>(sql, ConvertParameters(parameters).ToArray()).ToList();
            }
            finally
            {
                this.commerceContext.Database.SetCommandTimeout(timeoutTemp);
            }
        }

        /// <summary>Creates instances of <typeparamref name="T" /> from the rows of the reader, matching column names to property names.</summary>
        public IEnumerable<T> CopyFromDbDataReader<T>(DbDataReader reader)
        {
            var entityType = typeof(T);
            var properties = PropertiesByEntityType<T>.Properties;

            while (reader.Read())
            {
                // T needs a public parameterless constructor; columns without a matching property
                // and NULL columns are skipped, leaving property defaults.
                var instance = Activator.CreateInstance(entityType);

                for (var i = 0; i < reader.FieldCount; i++)
                {
                    if (!properties.TryGetValue(reader.GetName(i), out var property))
                    {
                        continue;
                    }

                    var value = reader.GetValue(i);
                    if (value == DBNull.Value)
                    {
                        continue;
                    }

                    var propertyType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    // Guid gets its own path because Convert.ChangeType cannot turn a string into
                    // a Guid; for example "3f2504e0-4f89-11d3-9a0c-0305e82c3301" is parsed.
                    var convertedValue = propertyType == typeof(Guid)
                        ? (value is Guid guid ? guid : Guid.Parse(value.ToString()))
                        : Convert.ChangeType(value, propertyType);

                    property.SetValue(instance, convertedValue, null);
                }

                yield return (T)instance;
            }
        }

        /// <summary>Select <typeparamref name="T" /> from database by unique identifier.</summary>
        /// <param name="id">The specified unique identifier.</param>
        /// <typeparam name="T">Type derived from <see cref="IBusinessObject" />.</typeparam>
        /// <returns>Select <typeparamref name="T" /> from database by unique identifier.</returns>
        /// <remarks>Condition to use DbSet.Find operation: <typeparamref name="T" /> must have unique index only for id column.</remarks>
        public T GetById<T>(Guid id)
            where T : class, IBusinessObject
        {
            // Find checks tracked entities first and queries the database only on a miss.
            return this.commerceContext.Set<T>().Find(id);
        }

        public T GetById<T>(string id)
            where T : class, IBusinessObject
        {
            if (!Guid.TryParse(id, out var value))
            {
                throw new ArgumentException($"id with a value of {id} cannot be converted to a guid");
            }

            return this.GetById<T>(value);
        }

        /// <summary>Return <typeparamref name="T" /> base on type properties having a <seealso cref="NaturalKeyAttribute" /> with <paramref name="keyValues" /> being the values of the properties.</summary>
        public T GetByNaturalKey<T>(params object[] keyValues)
            where T : class, IBusinessObject
        {
            // An empty key set returns null instead of building an empty predicate.
            if (keyValues.Length == 0)
            {
                return null;
            }

            // Checks tracked and added entities first, so unsaved inserts are found; only on a
            // miss does it query the database.
            var entity = NaturalKeysForType<T>.FirstOrDefault(this.LinqQueryLocal<T>(), keyValues);
            return entity ?? this.GetByNaturalKeyWithoutCaching<T>(keyValues);
        }

        public T GetByNaturalKeyWithoutCaching<T>(params object[] keyValues)
            where T : class, IBusinessObject
        {
            if (keyValues.Length == 0)
            {
                return null;
            }

            var expression = this.GetByNaturalKeyPredicate<T>(keyValues, false);
            return this.LinqQuery<T>().FirstOrDefault(expression);
        }

        public IList<T> GetCollectionByNaturalKeys<T>(List<List<object>> listOfKeyValues)
            where T : class, IBusinessObject
        {
            var parameterExpression = Expression.Parameter(typeof(T), "o");
            Expression body = null;
            foreach (var keys in listOfKeyValues)
            {
                var expression = this.GetByNaturalKeyWhereExpression<T>(parameterExpression, false, keys.ToArray());
                // Expression.Or is the non-short-circuit OR; EF translates it to SQL OR. An empty
                // list leaves body null, and building the lambda then throws.
                body = body == null ? expression : Expression.Or(body, expression);
            }

            var expression1 = Expression.Lambda<Func<T, bool>>(body, parameterExpression);
            return this.LinqQuery<T>().Where(expression1).ToList();
        }

        public T GetFromListByNaturalKey<T>(object[] keyValues, IList<T> list)
            where T : class, IBusinessObject
        {
            if (keyValues.Length == 0)
            {
                return null;
            }

            // Compiled for in-memory use, so the case-insensitive form applies: both sides are
            // lowered and trailing spaces are trimmed.
            var func = this.GetByNaturalKeyPredicate<T>(keyValues, true).Compile();
            return list.FirstOrDefault(func);
        }

        public IList<Type> GetAllMappedTypes()
        {
            return this.commerceContext.Model.GetEntityTypes().Select(o => o.ClrType).ToList();
        }

        public Type GetTypeForClassName(string className)
        {
            return this.GetAllMappedTypes().FirstOrDefault(o => o.Name.EqualsIgnoreCase(className));
        }

        public T CreateForClassName<T>(string className)
            where T : class, IBusinessObject
        {
            // An unknown class name yields null here, and CreateInstance then throws.
            return (T)Activator.CreateInstance(this.GetTypeForClassName(className));
        }

        public void Refresh<T>(T value)
            where T : class, IBusinessObject
        {
            this.commerceContext.Entry(value).Reload();
        }

        public void LoadCollection<T>(T entity, string collectionName)
        {
            this.commerceContext.Entry((object)entity).Collection(collectionName).Load();
        }

        public void LoadReference<T>(T entity, string referenceName)
        {
            this.commerceContext.Entry((object)entity).Reference(referenceName).Load();
        }

        public void Insert<T>(T value)
            where T : class, IBusinessObject
        {
            this.commerceContext.Set<T>().Add(value);
        }

        public void Delete<T>(T value)
            where T : class, IBusinessObject
        {
            this.commerceContext.Set<T>().Remove(value);
        }

        public void DisableLazyLoading()
        {
            this.commerceContext.ChangeTracker.LazyLoadingEnabled = false;
        }

        public void EnableLazyLoading()
        {
            this.commerceContext.ChangeTracker.LazyLoadingEnabled = true;
        }

        public IDataProviderConfiguration GetConfiguration()
        {
            return new DataProviderConfiguration
            {
                ChangeTrackingEnabled = this.commerceContext.ChangeTracker.AutoDetectChangesEnabled,
                LazyLoadingEnabled = this.commerceContext.ChangeTracker.LazyLoadingEnabled,
                ProxyCreationEnabled = true,
                ValidationEnabled = false,
                CommandTimeout = this.commerceContext.Database.GetCommandTimeout()
            };
        }

        public void SetConfiguration(IDataProviderConfiguration dataProviderConfiguration)
        {
            this.commerceContext.ChangeTracker.AutoDetectChangesEnabled = dataProviderConfiguration.ChangeTrackingEnabled;
            this.commerceContext.ChangeTracker.LazyLoadingEnabled = dataProviderConfiguration.LazyLoadingEnabled;
            this.commerceContext.Database.SetCommandTimeout(dataProviderConfiguration.CommandTimeout);
        }

        public void BatchDelete<T>(Expression<Func<T, bool>> where, int batchSize, int commandTimeout = 90)
            where T : class, IBusinessObject
        {
            // Loads every matching row into the context and marks it deleted; nothing is removed
            // until Save, and batchSize and commandTimeout are not used.
            this.commerceContext.RemoveRange(this.commerceContext.Set<T>().Where(where));
        }

        /// <summary>Create a lambda expression for a filter condition to be used by the EF dataContext.</summary>
        /// <typeparam name="T">Specifies the type of the elements of the sequence. The sequence is in this case the keyValues.</typeparam>
        /// <param name="keyValues">
        /// Instance of a particular type where the properties with <seealso cref="NaturalKeyAttribute" /> exist.
        /// </param>
        /// <param name="caseInsensitive">Whether or not the string expression should be case insensitive.</param>
        /// <returns>
        /// An <see cref="Expression{TDelegate}" /> that contains a <see cref="Func{T,TResult}" /> that will convert instances of <typeparamref name="T" /> to <see cref="bool" />.
        /// </returns>
        /// <example>
        ///   <code>
        /// <see cref="GetByNaturalKeyPredicate" />&lt;Person&gt;(new object[] { "John", "Smith" })
        /// </code>
        /// resolves to the predicate
        /// <code>
        /// <![CDATA[o => o.FirstName == "John" && o.LastName == "Smith"]]>
        /// </code>
        /// where Person.FirstName and Person.LastName also have the <c>[NaturalKey]</c> attribute.
        /// </example>
        private Expression<Func<T, bool>> GetByNaturalKeyPredicate<T>(object[] keyValues, bool caseInsensitive)
            where T : class, IBusinessObject
        {
            var parameterExpression = Expression.Parameter(typeof(T), "o");
            return Expression.Lambda<Func<T, bool>>(this.GetByNaturalKeyWhereExpression<T>(parameterExpression, caseInsensitive, keyValues), parameterExpression);
        }

        /// <summary>
        /// The parameter named caseSensitive receives the caseInsensitive flag from its callers;
        /// when true, string comparisons are lowered and trimmed on both sides.
        /// </summary>
        private Expression GetByNaturalKeyWhereExpression<T>(Expression parameterExpression, bool caseSensitive, params object[] keyValues)
            where T : class, IBusinessObject
        {
            Expression expression2 = null;
            var properties = NaturalKeysForType<T>.Keys;
            var index = 0;
            foreach (var keyValue in keyValues)
            {
                Expression memberExpression = Expression.Property(parameterExpression, properties[index]);
                // A business object passed as a key value is compared by its Id, which lets a
                // reference key match on the referenced object.
                var obj = (keyValue as IBusinessObject)?.Id ?? keyValue;
                if (caseSensitive && memberExpression.Type == typeof(string))
                {
                    memberExpression = this.MakeCaseInsensitive(memberExpression);
                    obj = obj.ToString().ToLowerInvariant().TrimEnd();
                }

                dynamic parameter;
                try
                {
                    // A type not in ParameterizableTypes throws KeyNotFoundException here; only a
                    // value the Tuple constructor rejects is rethrown with the property name.
                    parameter = Activator.CreateInstance(ParameterizableTypes[memberExpression.Type], obj);
                }
                catch (MissingMethodException)
                {
                    throw new MissingMethodException($"Failed to create object with '{obj}' value for {properties[index].Name}");
                }

                // Comparing against Item1 of a constant tuple makes EF parameterize the value, as
                // described on ParameterizableTypes.
                BinaryExpression expression3 = Expression.Equal(memberExpression, Expression.Property((Expression) Expression.Constant(parameter), "Item1"));
                expression2 = expression2 == null ? expression3 : Expression.AndAlso(expression2, expression3);
                ++index;
            }

            return expression2;
        }

        private Expression MakeCaseInsensitive(Expression memberExpression)
        {
            memberExpression = Expression.Call(memberExpression, "ToLower", null);
            return Expression.Call(memberExpression, stringTrimEndMethod);
        }

        private static void AddParametersToCommand(Collection<IDbDataParameter> parameters, SqlCommand command)
        {
            if (parameters.IsNullOrEmpty())
            {
                return;
            }

            command.Parameters.AddRange(ConvertParameters(parameters).ToArray());
        }

        private static IEnumerable<SqlParameter> ConvertParameters(IEnumerable<IDbDataParameter> parameters)
        {
            // Parameters that are neither client type reach the null-forgiving access below and
            // throw NullReferenceException.
            foreach (var parameter in parameters ?? Enumerable.Empty<SqlParameter>())
            {
                var sqlParameter = parameter as SqlParameter;
                if (sqlParameter != null)
                {
                    yield return sqlParameter;
                }
                else
                {
                    var parameterToConvert = parameter as System.Data.SqlClient.SqlParameter;
                    yield return new SqlParameter(parameterToConvert!.ParameterName, (object) parameterToConvert.Value)
                    {
                        TypeName = parameterToConvert.TypeName // set data type to allow sql compare hashbytes with varbinary
                    };
                }
            }
        }

        [ExcludeFromCodeCoverage]
        public IDbCommand PrepareSqlCommand(string sql, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90)
        {
            throw new NotSupportedException();
        }
    }
}
