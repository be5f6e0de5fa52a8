using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data.IncludableQueryable;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace Jalnotec.Core.Interfaces.Data
{
    /// <summary>
    /// The provider is also IDisposable, so its creator must dispose it; DbConnection exposes the
    /// underlying connection.
    /// </summary>
    public interface IDataProvider : IDependency, IDisposable
    {
        IDbConnection DbConnection { get; }

        bool TransactionActive { get; }

        void BeginTransaction();

        void BeginTransaction(IsolationLevel isolationLevel);

        void CommitTransaction();

        void RollbackTransaction();

        void Save();

        Task SaveAsync();

        Task SaveAsync(CancellationToken cancellationToken);

        /// <summary>
        /// When called without an argument, dispose is true.
        /// </summary>
        void Clear(bool dispose = true);

        void DetectChanges();

        /// <summary>
        /// Unlike Reattach and Refresh, Evict takes any object, not only an IBusinessObject.
        /// </summary>
        void Evict(object value);

        void Reattach<T>(T value) where T : class, IBusinessObject;

        void Close();

        /// <summary>
        /// Every raw-SQL method defaults commandTimeout to 90; only this one also takes
        /// useTransaction, which defaults to true.
        /// </summary>
        void SqlExecuteNonQuery(string sql, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90, bool useTransaction = true);

        T SqlExecuteScalar<T>(string sql, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90);

        int SqlExecuteStoredProcedure(string storedProcedureName, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90);

        /// <summary>
        /// This overload returns nothing and hands the reader to processResultSets instead of
        /// returning an int.
        /// </summary>
        void SqlExecuteStoredProcedure(string storedProcedureName, Action<DbDataReader> processResultSets, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90);

        IEnumerable<T> CopyFromDbDataReader<T>(DbDataReader reader);

        /// <summary>
        /// Obsolete is set without the error flag, so callers still compile with only a warning.
        /// </summary>
        [Obsolete("This should not be used as it requires you to manage the db connection of the EF context")]
        IDbCommand PrepareSqlCommand(string sql, Collection<IDbDataParameter> parameters = null, int commandTimeout = 90);

        IQueryable<T> LinqQuery<T>() where T : class, IBusinessObject;

        IQueryable<T> LinqQueryAsNoTracking<T>() where T : class, IBusinessObject;

        IQueryable<T> LinqQueryLocal<T>() where T : class, IBusinessObject;

        IEnumerable<T> SqlQuery<T>(string sql, Collection<IDbDataParameter> parameters = null, bool useAliasBinding = false, int commandTimeout = 90);

        T GetById<T>(Guid id) where T : class, IBusinessObject;

        T GetById<T>(string id) where T : class, IBusinessObject;

        T GetByNaturalKey<T>(params object[] keyValues) where T : class, IBusinessObject;

        T GetByNaturalKeyWithoutCaching<T>(params object[] keyValues) where T : class, IBusinessObject;

        /// <summary>
        /// Each inner list holds one object's key values, in the same form that keyValues takes for
        /// GetByNaturalKey.
        /// </summary>
        IList<T> GetCollectionByNaturalKeys<T>(List<List<object>> listOfKeyValues) where T : class, IBusinessObject;

        T GetFromListByNaturalKey<T>(object[] keyValues, IList<T> list) where T : class, IBusinessObject;

        T CreateForClassName<T>(string className) where T : class, IBusinessObject;

        IList<Type> GetAllMappedTypes();

        Type GetTypeForClassName(string className);

        void Refresh<T>(T value) where T : class, IBusinessObject;

        void Insert<T>(T value) where T : class, IBusinessObject;

        void InsertRange<T>(IEnumerable<T> value) where T : class, IBusinessObject;

        void Delete<T>(T value) where T : class, IBusinessObject;

        IIncludableQueryable<TEntity, TProperty> Include<TEntity, TProperty>(IQueryable<TEntity> source, Expression<Func<TEntity, TProperty>> path) where TEntity : class;

        /// <summary>
        /// This overload is chosen when the previous include is a collection; expand then describes
        /// each element, not the collection.
        /// </summary>
        IIncludableQueryable<T, TProperty> ThenInclude<T, TPreviousProperty, TProperty>(IIncludableQueryable<T, IEnumerable<TPreviousProperty>> queryable, Expression<Func<TPreviousProperty, TProperty>> expand) where T : class;

        /// <summary>
        /// This overload is for a single-valued previous include, and expand receives that value
        /// directly.
        /// </summary>
        IIncludableQueryable<T, TProperty> ThenInclude<T, TPreviousProperty, TProperty>(IIncludableQueryable<T, TPreviousProperty> queryable, Expression<Func<TPreviousProperty, TProperty>> expand) where T : class;

        void DisableLazyLoading();

        void EnableLazyLoading();

        IDataProviderConfiguration GetConfiguration();

        void SetConfiguration(IDataProviderConfiguration dataProviderConfiguration);

        /// <summary>
        /// batchSize has no default and must be passed; only commandTimeout is optional.
        /// </summary>
        void BatchDelete<T>(Expression<Func<T, bool>> where, int batchSize, int commandTimeout = 90) where T : class, IBusinessObject;

        /// <summary>
        /// This will ensure the associated navigation property is loaded when EF lazy loading is not enabled
        ///
        /// In detail: If the collection is already loaded, this method will
        /// do nothing.  If the collection is not loaded, then this method will load it from the database.
        /// If the entity is in the Added state, then this method will do nothing since it has no point of loading
        /// </summary>
        /// <param name="collectionName">Name of the navigation property</param>
        void LoadCollection<T>(T entity, string collectionName);

        /// <summary>
        /// This will ensure the associated navigation property is loaded when EF lazy loading is not enabled
        ///
        /// In detail: If the item is already loaded, this method will
        /// do nothing.  If the reference is not loaded, then this method will load it from the database.
        /// If the entity is in the Added state, then this method will do nothing since it has no point of loading
        /// </summary>
        /// <param name="referenceName">Name of the navigation property</param>
        void LoadReference<T>(T entity, string referenceName);
    }
}
