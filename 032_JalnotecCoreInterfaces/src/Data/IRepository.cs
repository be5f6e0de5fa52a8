/*
 * Two-level repository contract for IBusinessObject types. The non-generic IRepository exposes
 * every operation through IBusinessObject so callers that hold only a Type can still work, as
 * IUnitOfWork.GetRepository(Type) returns. IRepository<T> inherits those members and adds typed
 * equivalents, and both share the DataProvider the repository reads and writes through.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Jalnotec.Core.Interfaces.Data
{
    public interface IRepository
    {
        /// <summary>
        /// Settable, so the provider can be assigned after the repository is created.
        /// </summary>
        IDataProvider DataProvider { get; set; }

        /// <summary>
        /// Untyped view of the table; callers cast the elements back to the concrete type.
        /// </summary>
        IQueryable<IBusinessObject> GetTableAsBusinessObjects();

        IBusinessObject CreateAsBusinessObject();

        void InsertAsBusinessObject(IBusinessObject inserted);

        void DeleteAsBusinessObject(IBusinessObject deleted);

        IBusinessObject GetAsBusinessObject(Guid id);

        IBusinessObject GetByNaturalKeyAsBusinessObject(params object[] keyValues);

        /// <summary>
        /// Same lookup as GetByNaturalKeyAsBusinessObject, mirroring IDataProvider's
        /// GetByNaturalKeyWithoutCaching.
        /// </summary>
        IBusinessObject GetByNaturalKeyAsBusinessObjectWithoutCaching(params object[] keyValues);

        /// <summary>
        /// Each inner list holds one object's natural-key values, in key order.
        /// </summary>
        IList<IBusinessObject> GetCollectionByNaturalKeysAsBusinessObject(List<List<object>> listOfKeyValues);

        /// <summary>
        /// Searches the supplied list rather than the store.
        /// </summary>
        IBusinessObject GetFromListByNaturalKeyAsBusinessObject(object[] keyValues, IList<IBusinessObject> list);
    }

    /// <summary>
    /// The IDependency marker comes only from this generic level, not from the non-generic base.
    /// </summary>
    public interface IRepository<T> : IDependency, IRepository where T : class, IBusinessObject
    {
        IQueryable<T> GetTable();

        /// <summary>
        /// Untracked counterpart of GetTable, matching IDataProvider.LinqQueryAsNoTracking.
        /// </summary>
        IQueryable<T> GetTableAsNoTracking();

        IQueryable<T> GetTableLocal();

        T Get(Guid id);

        T Get(string id);

        T Create();

        void Insert(T inserted);

        void Delete(T deleted);

        T GetByNaturalKey(params object[] keyValues);

        /// <summary>
        /// Removes rows matching where in batches of batchSize; commandTimeout defaults to 90, the
        /// same default IDataProvider uses.
        /// </summary>
        void BatchDelete(Expression<Func<T, bool>> where, int batchSize, int commandTimeout = 90);
    }
}
