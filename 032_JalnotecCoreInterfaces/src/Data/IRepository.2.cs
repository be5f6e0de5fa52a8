using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Jalnotec.Core.Interfaces.Data
{
    /// <summary>
    /// This also implements the non-generic IRepository, so any typed repository can be handled
    /// through the AsBusinessObject members.
    /// </summary>
    public interface IRepository<T> : IDependency, IRepository where T : class, IBusinessObject
    {
        IQueryable<T> GetTable();

        IQueryable<T> GetTableAsNoTracking();

        IQueryable<T> GetTableLocal();

        T Get(Guid id);

        T Get(string id);

        T Create();

        void Insert(T inserted);

        void Delete(T deleted);

        T GetByNaturalKey(params object[] keyValues);

        void BatchDelete(Expression<Func<T, bool>> where, int batchSize, int commandTimeout = 90);
    }
}
