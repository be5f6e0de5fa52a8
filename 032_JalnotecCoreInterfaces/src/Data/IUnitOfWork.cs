using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Data;
using System.Threading;
using System.Threading.Tasks;

namespace Jalnotec.Core.Interfaces.Data
{
    /// <summary>
    /// This repeats the transaction, save, clear and evict members of IDataProvider, which
    /// DataProvider also exposes directly.
    /// </summary>
    public interface IUnitOfWork : IDependency
    {
        IDataProvider DataProvider { get; }

        IRepository<T> GetRepository<T>() where T : class, IBusinessObject;

        /// <summary>
        /// T is the repository type itself, such as a custom IRepository subtype, not the entity
        /// type.
        /// </summary>
        T GetTypedRepository<T>() where T : class, IRepository;

        IRepository GetRepository(Type type);

        void BeginTransaction();

        void BeginTransaction(IsolationLevel isolationLevel);

        void CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// Saves
        /// </summary>
        void Save();

        /// <summary>
        /// Saves without running change detection.  This is useful when you don't need EF to pick up changes that you have made.
        /// </summary>
        void SaveWithoutChangeTracking(Action action);

        /// <summary>
        /// Uses DetectChanges to ensure the action that gets called does not trigger an endless loop
        /// </summary>
        void ExecuteWithoutChangeTracking(Action action);

        /// <summary>
        /// Unlike IDataProvider, only the cancellable SaveAsync is offered, so pass
        /// CancellationToken.None when no token is needed.
        /// </summary>
        Task SaveAsync(CancellationToken cancellationToken);

        void Clear(bool dispose = true);

        void Evict(object obj);

        void Reattach<T>(T value) where T : class, IBusinessObject;

        void Refresh<T>(T obj) where T : class, IBusinessObject;

        void Close();
    }
}
