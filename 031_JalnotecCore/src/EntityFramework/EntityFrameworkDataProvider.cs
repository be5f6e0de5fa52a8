/*
 * Puts an Entity Framework DbContext behind the data-provider interface. Entity reads, inserts,
 * deletes and tracking settings go through the CommerceContext property, which builds a new
 * context whenever the old one is disposed. Raw SQL goes through the underlying ObjectContext,
 * whose command timeout is raised for the call and then set back. Natural-key lookups build LINQ
 * expression trees at runtime, wrapping each key value in a one-item Tuple that the query reads
 * through Item1, and they check entities already tracked in memory before querying the database.
 * Dispose and Clear share the disposed flags with the property getter, so a provider keeps working
 * after Dispose.
 */
namespace Jalnotec.Core.EntityFramework
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Data.IncludableQueryable;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Interfaces;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Infrastructure.Pluralization;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;

    using Jalnotec.Core.EntityFramework.IncludableExtensions;

    using Z.EntityFramework.Plus;

    public class EntityFrameworkDataProvider : IDataProvider, IDependency, IDisposable
    {
        #region Fields

        /// <summary>
        /// Maps each supported natural-key property type, nullable forms included, to the Tuple
        /// type that carries its value. Reading Item1 off a constant Tuple makes Entity Framework
        /// treat the value like a captured variable rather than an inline literal. A key property
        /// of any other type makes the lookup in GetByNaturalKeyWhereExpression throw
        /// KeyNotFoundException, which its catch block does not handle.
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
            { typeof(string), typeof(Tuple<string>) }
        };

        /// <summary>
        /// Resolved once by reflection, and Single fails the type initializer unless exactly one
        /// TrimEnd overload takes a char[]. MakeCaseInsensitive calls it with an empty array, which
        /// trims trailing whitespace.
        /// </summary>
        private static readonly MethodInfo StringTrimEndMethod = typeof(string)
                                                                .GetMethods()
                                                                .Single(o => o.Name == "TrimEnd" && o.GetParameters().Any(p => p.ParameterType == typeof(char[])));

        private readonly IPluralizationService pluralizationService = new EnglishPluralizationService();

        #endregion

        #region Members

        /// <summary>
        /// Resolves the name through GetTypeForClassName, so the match ignores case and must be
        /// unique. The mapped type needs a public parameterless constructor, and the cast throws
        /// InvalidCastException if that type is not a T.
        /// </summary>
        public T CreateForClassName<T>(string className)
            where T : class, IBusinessObject
        {
            return (T)Activator.CreateInstance(this.GetTypeForClassName(className));
        }

        /// <summary>
        /// Runs as a lazy iterator, so no row is read until the caller enumerates, and the reader
        /// must stay open until enumeration ends. Columns are matched to properties by name,
        /// ignoring case, through the cached PropertiesByEntityType map. Columns with no matching
        /// property are ignored.
        /// </summary>
        public IEnumerable<T> CopyFromDbDataReader<T>(DbDataReader reader)
        {
            var entityType = typeof(T);
            var properties = PropertiesByEntityType<T>.Properties;
            while (reader.Read())
            {
                // Each row gets a new instance, so T needs a public parameterless constructor.
                var item = Activator.CreateInstance(entityType);
                for (var i = 0; i < reader.FieldCount; i++)
                {
                    var key = reader.GetName(i);
                    if (properties.TryGetValue(key, out var property))
                    {
                        var propertyValue = reader.GetValue(i);

                        // A database NULL leaves the property at its default value, for example
                        // null for a string or 0 for an int.
                        if (propertyValue == DBNull.Value)
                        {
                            continue;
                        }

                        // Convert.ChangeType cannot target Nullable<T>, turn a string into a Guid
                        // or a date and time into a DateTimeOffset. Nullables are therefore
                        // unwrapped first, Guids are parsed from text when the column does not
                        // already hold one, and a provider's DateTime gets its offset. For example, an Int64
                        // column read into an int? property is converted to int.
                        var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;

                        // Guid.Parse throws FormatException when a text column does not hold a
                        // Guid. The DateTimeOffset constructor applies the local offset unless the
                        // DateTime's Kind is Utc.
                        property.SetValue(item, type == typeof(Guid) ? (propertyValue is Guid ? (Guid)propertyValue : Guid.Parse(propertyValue.ToString()))
                            : type == typeof(DateTimeOffset) && propertyValue is DateTime dateTime ? new DateTimeOffset(dateTime) : Convert.ChangeType(propertyValue, type));
                    }
                }

                yield return (T)item;
            }
        }

        /// <summary>
        /// Pairs the i-th key value with the i-th property in NaturalKeysForType&lt;T&gt;.Keys and
        /// joins the comparisons with AndAlso. With keys (Code, ParentId) and values ("ab",
        /// category), the result is o.Code == t1.Item1 &amp;&amp; o.ParentId == t2.Item1, where t2
        /// holds category.Id. Fewer values than keys compares only the leading keys, and more
        /// values than keys throws IndexOutOfRangeException at keys[keyIndex]. An empty keyValues
        /// returns null.
        /// </summary>
        private Expression GetByNaturalKeyWhereExpression<T>(Expression parameterExpression, bool caseSensitive, params object[] keyValues)
            where T : class, IBusinessObject
        {
            Expression whereExpression = null;

            var keys = NaturalKeysForType<T>.Keys;

            // for each keyValue
            var keyIndex = 0;
            foreach (var keyValue in keyValues)
            {
                // create a member expression for this key
                Expression memberExpression = Expression.Property(parameterExpression, keys[keyIndex]);

                // parameterize the correct type for this key
                dynamic value = (keyValue as IBusinessObject)?.Id ?? keyValue;
                // When the flag is true and the property is a string, both sides are lowercased
                // and trimmed at the end. The column goes through MakeCaseInsensitive and the
                // value through ToLowerInvariant().TrimEnd(), so the value "ABC " matches a stored
                // "abc".
                if (caseSensitive && memberExpression.Type == typeof(string))
                {
                    memberExpression = MakeCaseInsensitive(memberExpression);
                    value = value.ToString().ToLowerInvariant().TrimEnd();
                }

                // create parameterized expression for equality to the value
                dynamic parameterizedValue;
                // The Tuple type is picked from the property type, not from the value, so a
                // nullable key gets a Tuple of the nullable type and the Equal below compares
                // matching types.
                try
                {
                    // This fails when the value's runtime type does not fit the Tuple constructor,
                    // e.g. a string passed for an int key. The rethrown message names the key.
                    // Mono's binder finds no constructor for a null argument, so a null key (a
                    // root category's ParentId) is handed to the tuple's one constructor directly.
                    parameterizedValue = value == null ? ParameterizableTypes[memberExpression.Type].GetConstructors()[0].Invoke(new object[] { null }) : Activator.CreateInstance(ParameterizableTypes[memberExpression.Type], value);
                }
                catch (MissingMethodException)
                {
                    // Only MissingMethodException is rewrapped. The new exception replaces the
                    // original and names the value and the key property.
                    throw new MissingMethodException(string.Format("Failed to create object with '{0}' value for {1}", value, keys[keyIndex].Name));
                }
                // The constant's Item1 has the same type as the member, so Expression.Equal needs
                // no conversion.
                var memberExpressionEqualValue = Expression.Equal(memberExpression, Expression.Property(Expression.Constant(parameterizedValue), "Item1"));

                // The first comparison starts the expression. Each later key narrows the match
                // with AndAlso.
                whereExpression = whereExpression == null ? memberExpressionEqualValue : Expression.AndAlso(whereExpression, memberExpressionEqualValue);

                keyIndex++;
            }

            // This is null when keyValues was empty. The single-key callers return before that
            // case.
            return whereExpression;
        }

        /// <summary>
        /// Wraps the condition as o =&gt; ... over a new parameter. The caseInsensitive argument is
        /// passed as the caseSensitive parameter, so true switches on the lowercased, trimmed
        /// string comparison.
        /// </summary>
        private Expression<Func<T, bool>> GetByNaturalKeyPredicate<T>(object[] keyValues, bool caseInsensitive)
            where T : class, IBusinessObject
        {
            var parameterExpression = Expression.Parameter(typeof(T), "o");

            var lambda = Expression.Lambda<Func<T, bool>>(this.GetByNaturalKeyWhereExpression<T>(parameterExpression, caseInsensitive, keyValues), parameterExpression);

            return lambda;
        }

        /// <summary>
        /// Uses the commerceContext field rather than the CommerceContext property, so no new
        /// context is built here after Dispose. Load queries the named collection navigation for an
        /// entity tracked by this context.
        /// </summary>
        public void LoadCollection<T>(T entity, string collectionName)
        {
            this.commerceContext.Entry(entity).Collection(collectionName).Load();
        }

        /// <summary>
        /// Loads a single-valued navigation by name. It reads the field directly, like
        /// LoadCollection.
        /// </summary>
        public void LoadReference<T>(T entity, string referenceName)
        {
            this.commerceContext.Entry(entity).Reference(referenceName).Load();
        }

        /// <summary>
        /// Marks every entity as Added. Nothing is written until Save or SaveAsync runs.
        /// </summary>
        void IDataProvider.InsertRange<T>(IEnumerable<T> value)
        {
            this.commerceContext.Set<T>().AddRange(value);
        }

        /// <summary>
        /// Builds a new context when the old one was disposed or is missing, turns lazy loading
        /// back on and resets both disposed flags. Settings applied through SetConfiguration to the
        /// old context are not copied across, which Clear does copy.
        /// </summary>
        private DbContext CommerceContext
        {
            get
            {
                if (this.commerceContextDisposed || this.commerceContext == null)
                {
                    this.commerceContext = new CommerceContext(this.guidGenerator, this.entityValidator, this.entityCacheManager);
                    this.commerceContext.Configuration.LazyLoadingEnabled = true;
                    this.commerceContextDisposed = false;
                    this.disposed = false;
                }

                return this.commerceContext;
            }
        }

        /// <summary>
        /// Reads through the CommerceContext property, so it also triggers a rebuild after Dispose.
        /// Command timeouts, detaching, metadata and store commands all use this ObjectContext.
        /// </summary>
        private ObjectContext ObjectContext => ((IObjectContextAdapter)this.CommerceContext).ObjectContext;
        #endregion

        private readonly IGuidGenerator guidGenerator;
        private readonly IEntityValidator entityValidator;
        private readonly IEntityCacheManager entityCacheManager;

        /// <summary>
        /// Holds the context that every other member uses. It is replaced by the property getter
        /// and by Clear.
        /// </summary>
        private DbContext commerceContext;
        /// <summary>
        /// Stops a second Dispose from disposing again. The property getter and Clear reset it when
        /// they build a new context.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Tells the property getter that the context must be rebuilt before use.
        /// </summary>
        private bool commerceContextDisposed;

        /// <summary>
        /// Keeps the three services so that the property getter and Clear can build new contexts
        /// with the same services later.
        /// </summary>
        public EntityFrameworkDataProvider(IGuidGenerator guidGenerator, IEntityValidator entityValidator, IEntityCacheManager entityCacheManager)
            : this(new CommerceContext(guidGenerator, entityValidator, entityCacheManager))
        {
            this.guidGenerator = guidGenerator;
            this.entityValidator = entityValidator;
            this.entityCacheManager = entityCacheManager;
        }

        /// <summary>
        /// Accepts any DbContext and turns lazy loading on for it. It does not set the services
        /// used for later rebuilds.
        /// </summary>
        protected EntityFrameworkDataProvider(DbContext context)
        {
            this.commerceContext = context;
            this.commerceContext.Configuration.LazyLoadingEnabled = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A repeated call returns early. Because the property getter clears disposed when it
        /// builds a new context, using the provider after Dispose allows Dispose to run again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                this.CommerceContext.Dispose();
                this.commerceContextDisposed = true;
            }

            this.disposed = true;
        }

        /// <summary>
        /// This is the connection owned by the current context. It is not opened here.
        /// </summary>
        public IDbConnection DbConnection => this.CommerceContext.Database.Connection;

        /// <summary>
        /// True only for a transaction begun through this context's Database, such as one started
        /// by BeginTransaction or PrepareSqlCommand.
        /// </summary>
        public bool TransactionActive => this.CommerceContext.Database.CurrentTransaction != null;

        /// <summary>
        /// The default level, ReadUncommitted, lets reads see rows that other transactions have not
        /// yet committed.
        /// </summary>
        public void BeginTransaction()
        {
            this.CommerceContext.Database.BeginTransaction(IsolationLevel.ReadUncommitted);
        }

        public void BeginTransaction(IsolationLevel isolationLevel)
        {
            this.CommerceContext.Database.BeginTransaction(isolationLevel);
        }

        /// <summary>
        /// Does nothing when no transaction is active. RollbackTransaction behaves the same way.
        /// </summary>
        public void CommitTransaction()
        {
            this.CommerceContext.Database.CurrentTransaction?.Commit();
        }

        public void RollbackTransaction()
        {
            this.CommerceContext.Database.CurrentTransaction?.Rollback();
        }

        /// <summary>
        /// SaveChanges validates tracked entities when ValidateOnSaveEnabled is set, then writes
        /// all pending changes. Any exception is rethrown unchanged.
        /// </summary>
        public void Save()
        {
            try
            {
                this.CommerceContext.SaveChanges();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task SaveAsync()
        {
            await this.CommerceContext.SaveChangesAsync();
        }

        public Task SaveAsync(CancellationToken cancellationToken)
        {
            return this.CommerceContext.SaveChangesAsync(cancellationToken);
        }

        /// <summary>
        /// With dispose true, the settings are captured before the context is replaced and applied
        /// to the new one, so timeout and lazy-loading choices survive. Tracked entities and any
        /// open transaction of the old context are lost. With dispose false, only the tracked
        /// entries are detached, and the context and its transaction remain.
        /// </summary>
        public void Clear(bool dispose = true)
        {
            if (dispose)
            {
                // This goes through the property, so a disposed context is first rebuilt before
                // its settings are read.
                var configuration = this.GetConfiguration();

                this.commerceContext.Dispose();
                this.commerceContext = new CommerceContext(this.guidGenerator, this.entityValidator, this.entityCacheManager);
                this.commerceContextDisposed = false;
                this.disposed = false;

                this.SetConfiguration(configuration);
            }
            else
            {
                foreach (var entry in this.CommerceContext.ChangeTracker.Entries())
                {
                    // Detached entities keep their in-memory values, but they are no longer saved
                    // or returned by LinqQueryLocal.
                    entry.State = System.Data.Entity.EntityState.Detached;
                }
            }
        }

        /// <summary>
        /// Needed after changing entities while AutoDetectChangesEnabled is off, because otherwise
        /// SaveChanges does not notice those edits.
        /// </summary>
        public void DetectChanges()
        {
            this.CommerceContext.ChangeTracker.DetectChanges();
        }

        public void Evict(object value)
        {
            this.ObjectContext.Detach(value);
        }

        /// <summary>
        /// Attach marks the entity Unchanged, so edits made while it was detached are not saved
        /// unless its state is changed afterwards.
        /// </summary>
        public void Reattach<T>(T value)
            where T : class, IBusinessObject
        {
            this.CommerceContext.Set<T>().Attach(value);
        }

        public void Close()
        {
            this.CommerceContext.Database.Connection.Close();
        }

        /// <summary>
        /// Rejects blank SQL and timeouts below one second, then raises the timeout for this
        /// command and sets back the previous value. When useTransaction is true,
        /// ExecuteStoreCommand's default behavior wraps the command in a transaction if none is
        /// active. When it is false, no transaction is started for the command. The count of
        /// affected rows is discarded.
        /// </summary>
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

            var original = this.ObjectContext.CommandTimeout;
            // Parameters are converted to the store provider's own type before the timeout is
            // changed.
            var parms = parameters == null ? null : this.ToStoreParameters(parameters);

            this.ObjectContext.CommandTimeout = commandTimeout;

            if (useTransaction)
            {
                this.ObjectContext.ExecuteStoreCommand(sql, parms);
            }
            else
            {
                this.ObjectContext.ExecuteStoreCommand(TransactionalBehavior.DoNotEnsureTransaction, sql, parms);
            }

            // Put back only after a successful call, so later commands run with the caller's
            // previous timeout.
            this.ObjectContext.CommandTimeout = original;
        }

        /// <summary>
        /// SQL Server's parameters, which the callers make, become the store connection's own (its name
        /// and value) where the connection string names another provider.
        /// </summary>
        private object[] ToStoreParameters(IEnumerable<IDbDataParameter> parameters)
        {
            if (DbConnectionFactory.IsSqlServer)
            {
                return parameters.Select(x => (object)x).ToArray();
            }

            // This command only serves as a factory for parameter objects of the connection's
            // provider. It is never executed.
            var command = this.CommerceContext.Database.Connection.CreateCommand();
            return parameters.Select(x =>
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = x.ParameterName;
                // Only name, value and direction are copied, so type and size come from the target
                // provider's defaults. A null value becomes DBNull, which ADO.NET providers need
                // for SQL NULL.
                parameter.Value = x.Value ?? DBNull.Value;
                parameter.Direction = x.Direction;
                return (object)parameter;
            }).ToArray();
        }

        /// <summary>
        /// ExecuteStoreQuery&lt;T&gt; maps the first column of each row to T when T is a primitive
        /// type. FirstOrDefault then returns the first row's value, or default(T) when there are no
        /// rows, for example 0 for int.
        /// </summary>
        public T SqlExecuteScalar<T>(string sql, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90)
        {
            if (string.IsNullOrWhiteSpace(sql))
            {
                throw new ArgumentNullException("sql");
            }

            if (commandTimeout <= 0)
            {
                throw new ArgumentOutOfRangeException("commandTimeout", "timeout must be set to at least 1 second");
            }

            var original = this.ObjectContext.CommandTimeout;
            var parms = parameters == null ? null : this.ToStoreParameters(parameters);

            this.ObjectContext.CommandTimeout = commandTimeout;
            var result = this.ObjectContext.ExecuteStoreQuery<T>(sql, parms);
            this.ObjectContext.CommandTimeout = original;

            return result.FirstOrDefault();
        }

        /// <summary>
        /// The existence check runs before the timeout check, so a missing procedure is reported
        /// first. The call returns the row count reported by the database.
        /// </summary>
        public int SqlExecuteStoredProcedure(string storedProcedureName, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90)
        {
            if (string.IsNullOrWhiteSpace(storedProcedureName))
            {
                throw new ArgumentNullException("storedProcedureName");
            }

            if (!this.StoredProcedureExists(storedProcedureName))
            {
                throw new InvalidOperationException("A stored procedure with the name \"" + storedProcedureName + "\" could not be found.");
            }

            if (commandTimeout <= 0)
            {
                throw new ArgumentOutOfRangeException("commandTimeout", "timeout must be set to at least 1 second");
            }

            var original = this.ObjectContext.CommandTimeout;
            this.ObjectContext.CommandTimeout = commandTimeout;
            int recordsAffected;
            if (parameters != null && parameters.Any())
            {
                var parms = parameters.Select(o => (object)o).ToArray();
                // The command text is the procedure name followed by the comma-separated parameter
                // names. For parameters named "@Id" and "@Flag" and the procedure "Recalc", it
                // becomes "Recalc @Id, @Flag", binding them by position in collection order. These
                // parameters are passed as given, without ToStoreParameters.
                recordsAffected = this.CommerceContext.Database.ExecuteSqlCommand(storedProcedureName + " " + string.Join(", ", parameters.Select(o => o.ParameterName)), parms);
            }
            else
            {
                // With no parameters, the name alone is executed.
                recordsAffected = this.CommerceContext.Database.ExecuteSqlCommand(storedProcedureName);
            }

            this.ObjectContext.CommandTimeout = original;

            return recordsAffected;
        }

        /// <summary>
        /// Opens its own SqlConnection from the configured connection string. It therefore runs
        /// outside this context's connection and transaction and always uses the SQL Server client.
        /// </summary>
        public void SqlExecuteStoredProcedure(string storedProcedureName, Action<DbDataReader> processResultSets, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90)
        {
            using (var connection = new SqlConnection(ConnectionStringProvider.Current.ConnectionString))
            {
                connection.Open();

                using (var command = connection.CreateCommand())
                {
                    command.CommandText = storedProcedureName;
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandTimeout = commandTimeout;
                    if (parameters != null)
                    {
                        foreach (var item in parameters)
                        {
                            command.Parameters.Add(item);
                        }
                    }

                    // The callback must read every result set it needs, using NextResult to move
                    // between them, before returning. Leaving the using blocks disposes the
                    // command and closes the connection.
                    var reader = command.ExecuteReader();
                    processResultSets.Invoke(reader);
                }
            }
        }

        /// <summary>
        /// EF substitutes {0} as a query parameter, so the name is not pasted into the SQL text. A
        /// missing procedure yields no row, so FirstOrDefault gives 0 and the method returns false.
        /// </summary>
        private bool StoredProcedureExists(string storedProcedureName)
        {
            return this.CommerceContext.Database.SqlQuery<int>(@"
                SELECT 1
                FROM [INFORMATION_SCHEMA].[ROUTINES]
                WHERE [ROUTINE_TYPE] = 'PROCEDURE'
                AND [SPECIFIC_NAME] = {0}", storedProcedureName).FirstOrDefault() == 1;
        }

        /// <summary>
        /// Returns a command bound to the context's open connection and current transaction. If no
        /// transaction is active, it starts one at ReadUncommitted. The caller executes the command
        /// and must later commit or roll back through this provider, because the transaction stays
        /// pending on the context.
        /// </summary>
        public IDbCommand PrepareSqlCommand(string sql, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90)
        {
            if (this.DbConnection.State != ConnectionState.Open)
            {
                this.DbConnection.Open();
            }

            IDbCommand command = this.DbConnection.CreateCommand();

            // ReSharper disable once PossibleNullReferenceException
            if (this.CommerceContext.Database.CurrentTransaction == null)
            {
                this.BeginTransaction();
            }

            // ReSharper disable once PossibleNullReferenceException
            command.Transaction = (IDbTransaction)this.CommerceContext.Database.CurrentTransaction.UnderlyingTransaction;

            command.CommandText = sql;
            command.CommandTimeout = commandTimeout;
            if (parameters != null)
            {
                foreach (var item in parameters)
                {
                    command.Parameters.Add(item);
                }
            }

            return command;
        }

        /// <summary>
        /// Returns a tracked, deferred query. Entities it loads are attached to the context and
        /// saved by Save.
        /// </summary>
        public IQueryable<T> LinqQuery<T>() where T : class, IBusinessObject
        {
            return this.CommerceContext.Set<T>();
        }

        /// <summary>
        /// Loaded entities are not attached, so changes to them are not saved and no tracking work
        /// is done.
        /// </summary>
        public IQueryable<T> LinqQueryAsNoTracking<T>() where T : class, IBusinessObject
        {
            return this.CommerceContext.Set<T>().AsNoTracking();
        }

        /// <summary>
        /// Runs no database query. It searches only entities this context already tracks, including
        /// Added ones, and the Local view leaves out entities marked Deleted.
        /// </summary>
        public IQueryable<T> LinqQueryLocal<T>() where T : class, IBusinessObject
        {
            return this.CommerceContext.Set<T>().Local.AsQueryable();
        }

        public IEnumerable<T> SqlQuery<T>(string sql, Collection<IDbDataParameter> parameters = null, bool useAliasBinding = false, int commandTimeout = 90)
        {
            if (string.IsNullOrWhiteSpace(sql))
            {
                throw new ArgumentNullException("sql");
            }

            var original = this.ObjectContext.CommandTimeout;
            this.ObjectContext.CommandTimeout = commandTimeout;

            // A missing collection becomes an empty one, so ToStoreParameters always receives a
            // sequence.
            var parms = this.ToStoreParameters(parameters ?? new Collection<IDbDataParameter>());

            var result = this.ObjectContext.ExecuteStoreQuery<T>(sql, parms);

            this.ObjectContext.CommandTimeout = original;

            // The result is an ObjectResult, which can be enumerated only once, so callers wanting
            // a second pass must copy it to a list.
            return result;
        }

        /// <summary>
        /// Find returns an entity this context already tracks without a query. Otherwise it queries
        /// by primary key and returns null when nothing matches.
        /// </summary>
        public T GetById<T>(Guid id) where T : class, IBusinessObject
        {
            return this.CommerceContext.Set<T>().Find(id);
        }

        /// <summary>
        /// Text that Guid.TryParse rejects, null included, raises ArgumentException before any
        /// lookup.
        /// </summary>
        public T GetById<T>(string id) where T : class, IBusinessObject
        {
            Guid guidId;
            if (!Guid.TryParse(id, out guidId))
            {
                throw new ArgumentException("id with a value of " + id + " cannot be converted to a guid");
            }

            return this.GetById<T>(guidId);
        }

        /// <summary>
        /// First scans tracked entities through NaturalKeysForType&lt;T&gt;.FirstOrDefault, which
        /// compares with Equals and passes business-object arguments as they are. The database
        /// query runs only if that scan finds nothing, and it compares a business object's Id
        /// instead. An empty argument list returns null.
        /// </summary>
        public T GetByNaturalKey<T>(params object[] keyValues) where T : class, IBusinessObject
        {
            if (keyValues.Length == 0)
            {
                return null;
            }

            var entity = NaturalKeysForType<T>.FirstOrDefault(this.LinqQueryLocal<T>(), keyValues);
            if (entity == null)
            {
                entity = this.GetByNaturalKeyWithoutCaching<T>(keyValues);
            }

            return entity;
        }

        public T GetByNaturalKeyWithoutCaching<T>(params object[] keyValues)
            where T : class, IBusinessObject
        {
            if (keyValues.Length == 0)
            {
                return null;
            }

            // Passing false compares strings as given, with no lowercasing or trimming.
            var predicate = this.GetByNaturalKeyPredicate<T>(keyValues, false);

            return this.LinqQuery<T>().FirstOrDefault(predicate);
        }

        /// <summary>
        /// Builds one AND-ed natural-key condition per key set and joins the sets with Or into a
        /// single query. For [["a"], ["b"]] on a one-key type, this gives o.Code == "a" | o.Code ==
        /// "b". An empty outer list leaves the body null, and Expression.Lambda then throws
        /// ArgumentNullException.
        /// </summary>
        public IList<T> GetCollectionByNaturalKeys<T>(List<List<object>> listOfKeyValues)
            where T : class, IBusinessObject
        {
            // All key sets share one parameter so that their conditions can live in a single
            // lambda.
            var parameterExpression = Expression.Parameter(typeof(T), "o");

            Expression wherePartOfExpression = null;
            foreach (var keyValues in listOfKeyValues)
            {
                var naturalKeyWherePartExpression = this.GetByNaturalKeyWhereExpression<T>(parameterExpression, false, keyValues.ToArray());

                wherePartOfExpression = wherePartOfExpression == null ? naturalKeyWherePartExpression : Expression.Or(wherePartOfExpression, naturalKeyWherePartExpression);
            }

            var lambda = Expression.Lambda<Func<T, bool>>(wherePartOfExpression, parameterExpression);

            // ToList runs the query at once and returns tracked entities.
            return this.LinqQuery<T>().Where(lambda).ToList();
        }

        /// <summary>
        /// Compiles the predicate with the flag true and runs it in memory over the list, so string
        /// keys match without regard to case or trailing whitespace. Each call compiles a new
        /// delegate.
        /// </summary>
        public T GetFromListByNaturalKey<T>(object[] keyValues, IList<T> list)
            where T : class, IBusinessObject
        {
            if (keyValues.Length == 0)
            {
                return null;
            }

            var predicate = this.GetByNaturalKeyPredicate<T>(keyValues, true).Compile();

            return list.FirstOrDefault(predicate);
        }

        public IList<Type> GetAllMappedTypes()
        {
            // The object-space item collection links the model's entity types to their CLR
            // classes.
            var itemCollection = (ObjectItemCollection)this.ObjectContext.MetadataWorkspace.GetItemCollection(DataSpace.OSpace);

            // Only entity types are listed, because GetItems<EntityType> skips complex types.
            return itemCollection.GetItems<EntityType>().Select(x => itemCollection.GetClrType(x)).ToList();
        }

        public Type GetTypeForClassName(string className)
        {
            var itemCollection = (ObjectItemCollection)this.ObjectContext.MetadataWorkspace.GetItemCollection(DataSpace.OSpace);

            // Matches the bare entity name, ignoring case and namespace, so two mapped classes
            // with the same name in different namespaces produce the second exception.
            var types = itemCollection.GetItems<EntityType>()
                                        .Where(x => x.Name.Equals(className, StringComparison.InvariantCultureIgnoreCase))
                                        .Select(x => itemCollection.GetClrType(x))
                                        .ToList();

            if (!types.Any())
            {
                throw new ArgumentException("There was no mapped type found for the className of '" + className + "'");
            }

            if (types.Count > 1)
            {
                throw new ArgumentException("There are more than one mapped type found for the className of '" + className + "': " + string.Join(",", types));
            }

            return types.First();
        }

        /// <summary>
        /// Reload overwrites the entity's values with the database row and discards its unsaved
        /// changes. The entity must be tracked by this context.
        /// </summary>
        public void Refresh<T>(T value) where T : class, IBusinessObject
        {
            this.CommerceContext.Entry(value).Reload();
        }

        /// <summary>
        /// Add marks the entity, and any untracked entities it references, as Added until Save
        /// runs.
        /// </summary>
        public void Insert<T>(T value) where T : class, IBusinessObject
        {
            this.CommerceContext.Set<T>().Add(value);
        }

        public void InsertRange<T>(IEnumerable<T> value) where T : class, IBusinessObject
        {
            this.CommerceContext.Set<T>().AddRange(value);
        }

        /// <summary>
        /// Remove marks a tracked entity Deleted. Entity Framework throws for an entity this
        /// context does not track.
        /// </summary>
        public void Delete<T>(T value) where T : class, IBusinessObject
        {
            this.CommerceContext.Set<T>().Remove(value);
        }

        /// <summary>
        /// A null queryable returns null. A queryable that is already an IIncludableQueryable is
        /// unwrapped to its inner query before Entity Framework's Include runs. The result is
        /// wrapped again together with the name taken from the expression.
        /// </summary>
        public IIncludableQueryable<TEntity, TProperty> Include<TEntity, TProperty>(IQueryable<TEntity> queryable, Expression<Func<TEntity, TProperty>> expand)
            where TEntity : class
        {
            if (queryable == null)
            {
                return null;
            }

            var includableQueryable = queryable as IIncludableQueryable<TEntity>;
            var query = includableQueryable != null
                            ? System.Data.Entity.QueryableExtensions.Include(includableQueryable.Queryable, expand)
                            : System.Data.Entity.QueryableExtensions.Include(queryable, expand);
            var propertyName = expand.GetPropertyName('.', ')');

            return new Jalnotec.Core.EntityFramework.IncludableExtensions.IncludableQueryable<TEntity, TProperty>(query, propertyName);
        }

        /// <summary>
        /// Any exception from the extension is swallowed. The input is then returned through an as
        /// cast, which is null unless the same object also implements the interface for TProperty.
        /// </summary>
        public IIncludableQueryable<T, TProperty> ThenInclude<T, TPreviousProperty, TProperty>(IIncludableQueryable<T, IEnumerable<TPreviousProperty>> queryable, Expression<Func<TPreviousProperty, TProperty>> expand)
            where T : class
        {
            try
            {
                return EntityFrameworkQueryableExtensions.ThenInclude(queryable, expand);
            }
            catch (Exception)
            {
                return queryable as IIncludableQueryable<T, TProperty>;
            }
        }

        /// <summary>
        /// Handles a single-valued previous property and falls back on exceptions in the same way
        /// as the collection overload.
        /// </summary>
        public IIncludableQueryable<T, TProperty> ThenInclude<T, TPreviousProperty, TProperty>(IIncludableQueryable<T, TPreviousProperty> queryable, Expression<Func<TPreviousProperty, TProperty>> expand)
            where T : class
        {
            try
            {
                return EntityFrameworkQueryableExtensions.ThenInclude(queryable, expand);
            }
            catch (Exception)
            {
                return queryable as IIncludableQueryable<T, TProperty>;
            }
        }

        /// <summary>
        /// With proxies off, entities loaded afterwards are plain instances, so navigation
        /// properties stay unloaded until Include, LoadCollection or LoadReference fills them.
        /// </summary>
        public void DisableLazyLoading()
        {
            this.CommerceContext.Configuration.ProxyCreationEnabled = false;
            this.CommerceContext.Configuration.LazyLoadingEnabled = false;
        }

        public void EnableLazyLoading()
        {
            this.CommerceContext.Configuration.ProxyCreationEnabled = true;
            this.CommerceContext.Configuration.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Takes a snapshot of the current settings. ChangeTrackingEnabled mirrors
        /// AutoDetectChangesEnabled, and Clear uses this snapshot to carry settings over to a new
        /// context.
        /// </summary>
        public IDataProviderConfiguration GetConfiguration()
        {
            return new DataProviderConfiguration
            {
                ChangeTrackingEnabled = this.CommerceContext.Configuration.AutoDetectChangesEnabled,
                LazyLoadingEnabled = this.CommerceContext.Configuration.LazyLoadingEnabled,
                ProxyCreationEnabled = this.CommerceContext.Configuration.ProxyCreationEnabled,
                ValidationEnabled = this.CommerceContext.Configuration.ValidateOnSaveEnabled,
                CommandTimeout = this.ObjectContext.CommandTimeout
            };
        }

        /// <summary>
        /// A null configuration is ignored and the current settings stay in place.
        /// </summary>
        public void SetConfiguration(IDataProviderConfiguration dataProviderConfiguration)
        {
            if (dataProviderConfiguration == null)
            {
                return;
            }

            this.CommerceContext.Configuration.AutoDetectChangesEnabled = dataProviderConfiguration.ChangeTrackingEnabled;
            this.CommerceContext.Configuration.LazyLoadingEnabled = dataProviderConfiguration.LazyLoadingEnabled;
            this.CommerceContext.Configuration.ProxyCreationEnabled = dataProviderConfiguration.ProxyCreationEnabled;
            this.CommerceContext.Configuration.ValidateOnSaveEnabled = dataProviderConfiguration.ValidationEnabled;
            this.ObjectContext.CommandTimeout = dataProviderConfiguration.CommandTimeout;
        }

        /// <summary>
        /// The Z.EntityFramework.Plus Delete extension issues the delete against the database when
        /// called. It works in batches of batchSize and does not load the matching rows into the
        /// context or need Save.
        /// </summary>
        public void BatchDelete<T>(Expression<Func<T, bool>> where, int batchSize, int commandTimeout = 90) where T : class, IBusinessObject
        {
            this.LinqQueryAsNoTracking<T>().Where(where).Delete(o =>
                {
                    o.BatchSize = batchSize;
                    // The Executing hook sets the timeout on each generated command.
                    o.Executing = command =>
                        {
                            command.CommandTimeout = commandTimeout;
                        };
                });
        }

        #region Utilities

        private Expression MakeCaseInsensitive(Expression memberExpression)
        {
            // Together with the value side's ToLowerInvariant().TrimEnd(), this turns the column
            // side into o.Prop.ToLower().TrimEnd(new char[0]).
            memberExpression = Expression.Call(memberExpression, "ToLower", null);
            return Expression.Call(memberExpression, StringTrimEndMethod, Expression.Constant(new char[0]));
        }

        /// <summary>
        /// A static generic class, so each T gets its own property map, built on first use. Two
        /// public properties whose names differ only by case make ToDictionary throw inside the
        /// type initializer.
        /// </summary>
        private static class PropertiesByEntityType<T>
        {
            public static readonly Dictionary<string, PropertyInfo> Properties = typeof(T).GetProperties()
                                                                                          .ToDictionary(
                                                                                              o => o.Name,
                                                                                              o => o,
                                                                                              StringComparer.OrdinalIgnoreCase);
        }

        internal static class NaturalKeysForType<T>
            where T : class, IBusinessObject
        {
            /// <summary>
            /// Holds the properties returned by the NaturalKeys extension, in that order. Every
            /// natural-key call supplies its values in the same order.
            /// </summary>
            public static readonly PropertyInfo[] Keys = typeof(T).NaturalKeys().ToArray();

            /// <summary>
            /// Compares up to the smaller of the key count and value count, returning an entity
            /// once the last value's index passes. For keys (Code, Parent) and values ("a", null),
            /// an entity with Code "a" and a null Parent matches at i = 1. With more values than
            /// keys, the last index is never reached, so the result is null.
            /// </summary>
            public static readonly Func<IEnumerable<T>, object[], T> FirstOrDefault = (source, keyValues) =>
            {
                var keyProperties = Keys;
                foreach (var entity in source)
                {
                    for (var i = 0; i < keyProperties.Length && i < keyValues.Length; i++)
                    {
                        var keyValue = keyValues[i];
                        var comparedToValue = keyProperties[i].GetValue(entity);
                        // A null property matches only a null value. A non-null property is
                        // compared with Equals, so a business-object value is compared as the
                        // object, not by its Id.
                        if (comparedToValue == null)
                        {
                            if (keyValue != null)
                            {
                                break;
                            }
                        }
                        else if (!comparedToValue.Equals(keyValue))
                        {
                            break;
                        }

                        if (i == (keyValues.Length - 1))
                        {
                            return entity;
                        }
                    }
                }

                // Reached when no entity matched or the source was empty.
                return null;
            };
        }

        #endregion
    }
}
