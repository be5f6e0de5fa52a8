/*
 * Generic base for the entity repositories, forwarding each operation to the settable
 * DataProvider, which must be assigned before any query or write. The typed methods work on T. The
 * AsBusinessObject variants expose the same operations through IBusinessObject for callers that do
 * not know T, casting back to T and delegating to the typed method. The helpers at the end build
 * table-valued SQL parameters for id and name lists.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Linq.Expressions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Utilities;

    public class Repository<T> : IRepository<T>
          where T : class, IBusinessObject, new()
    {
        /// <summary>
        /// Cache for the lazily resolved generator, filled on first use of GuidGenerator.
        /// </summary>
        private IGuidGenerator guidGenerator;

        public IDataProvider DataProvider { get; set; }

        protected IGuidGenerator GuidGenerator
        {
            get
            {
                // Resolved from the dependency locator only while the field is still null, then
                // reused for the life of this repository.
                return this.guidGenerator ?? (this.guidGenerator = Common.Dependencies.DependencyLocator.Current.GetInstance<IGuidGenerator>());
            }
        }

        public virtual IQueryable<T> GetTable()
        {
            return this.DataProvider.LinqQuery<T>();
        }

        public virtual IQueryable<T> GetTableAsNoTracking()
        {
            return this.DataProvider.LinqQueryAsNoTracking<T>();
        }

        public virtual IQueryable<T> GetTableLocal()
        {
            return this.DataProvider.LinqQueryLocal<T>();
        }

        public virtual IQueryable<IBusinessObject> GetTableAsBusinessObjects()
        {
            return this.GetTable();
        }

        public virtual T Get(Guid id)
        {
            return this.DataProvider.GetById<T>(id);
        }

        public virtual IBusinessObject GetAsBusinessObject(Guid id)
        {
            return this.Get(id);
        }

        public virtual T Get(string id)
        {
            return this.DataProvider.GetById<T>(id);
        }

        /// <summary>
        /// Builds a new T with a fresh Id but does not add it to the provider; Insert must be
        /// called to store it.
        /// </summary>
        public virtual T Create()
        {
            T newRecord = new T();

            newRecord.Id = this.GuidGenerator.GenerateGuid();

            return newRecord;
        }

        public virtual IBusinessObject CreateAsBusinessObject()
        {
            return this.Create();
        }

        public virtual void Insert(T inserted)
        {
            this.DataProvider.Insert(inserted);
        }

        public virtual void InsertAsBusinessObject(IBusinessObject inserted)
        {
            // An object of any type other than T is rejected with an ArgumentException naming both
            // types before it reaches the provider.
            T insertedAsT = inserted as T;

            if (insertedAsT == null)
            {
                throw new ArgumentException("The object passed in was not of type " + typeof(T) + " it was of type " + inserted.GetType());
            }

            this.Insert(insertedAsT);
        }

        public virtual void Delete(T deleted)
        {
            this.DataProvider.Delete(deleted);
        }

        public virtual void DeleteAsBusinessObject(IBusinessObject deleted)
        {
            T deletedAsT = deleted as T;

            if (deletedAsT == null)
            {
                throw new ArgumentException("The object passed in was not of type " + typeof(T) + " it was of type " + deleted.GetType());
            }

            this.Delete(deletedAsT);
        }

        public virtual T GetByNaturalKey(params object[] keyValues)
        {
            return this.DataProvider.GetByNaturalKey<T>(keyValues);
        }

        public void BatchDelete(Expression<Func<T, bool>> where, int batchSize, int commandTimeout = 90)
        {
            // Deletes the rows matching the predicate in chunks of batchSize through the provider,
            // with a default commandTimeout of 90.
            this.DataProvider.BatchDelete(where, batchSize, commandTimeout);
        }

        public virtual T GetByNaturalKeyWithoutCaching(params object[] keyValues)
        {
            return this.DataProvider.GetByNaturalKeyWithoutCaching<T>(keyValues);
        }

        public virtual IBusinessObject GetByNaturalKeyAsBusinessObject(params object[] keyValues)
        {
            return this.GetByNaturalKey(keyValues);
        }

        public virtual IBusinessObject GetByNaturalKeyAsBusinessObjectWithoutCaching(params object[] keyValues)
        {
            return this.GetByNaturalKeyWithoutCaching(keyValues);
        }

        public IList<IBusinessObject> GetCollectionByNaturalKeysAsBusinessObject(List<List<object>> listOfKeyValues)
        {
            // The provider's result is copied into a new list typed as IBusinessObject.
            return new List<IBusinessObject>(this.DataProvider.GetCollectionByNaturalKeys<T>(listOfKeyValues));
        }

        public IBusinessObject GetFromListByNaturalKeyAsBusinessObject(object[] keyValues, IList<IBusinessObject> list)
        {
            // Cast throws InvalidCastException when ToList enumerates an element that is not a T.
            var typedList = list.Cast<T>().ToList();

            return this.DataProvider.GetFromListByNaturalKey(keyValues, typedList);
        }

        protected virtual IDbDataParameter GetIdListParameter(IEnumerable<Guid> idList)
        {
            // Builds a one-column table with a row per id, sent as a structured parameter of the
            // database type dbo.IdList; an empty sequence gives a table with no rows.
            var dataTableIdList = new DataTable();
            dataTableIdList.Columns.Add("Id", typeof(Guid));
            foreach (var id in idList)
            {
                dataTableIdList.Rows.Add(id);
            }

            return new SqlParameter("@IdList", SqlDbType.Structured)
            {
                Value = dataTableIdList,
                TypeName = "dbo.IdList"
            };
        }

        protected virtual IDbDataParameter GetNameListParameter(IEnumerable<string> nameList)
        {
            // Same shape as GetIdListParameter, with one string column named Name and the type
            // dbo.NameList.
            var dataTableNameList = new DataTable();
            dataTableNameList.Columns.Add("Name", typeof(string));
            foreach (var id in nameList)
            {
                dataTableNameList.Rows.Add(id);
            }

            return new SqlParameter("@NameList", SqlDbType.Structured)
            {
                Value = dataTableNameList,
                TypeName = "dbo.NameList"
            };
        }
    }
}
