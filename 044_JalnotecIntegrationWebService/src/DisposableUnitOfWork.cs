/*
 * Wraps the unit of work the factory returns at construction and forwards every interface member
 * to it unchanged, except Dispose, which does nothing. Callers can therefore use the wrapper in a
 * using block or hand it to a container that disposes dependencies without ending the inner unit
 * of work. Transactions, saves, repositories and the data provider all act on that single inner
 * instance.
 */
namespace Jalnotec.Integration.WebService
{
    using System;
    using System.Data;
    using System.Threading;
    using System.Threading.Tasks;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>Represents the unit of work pattern.</summary>
    internal sealed class DisposableUnitOfWork : IUnitOfWork, IDependency, IDisposable
    {
        /// <summary>Inner unit of work</summary>
        private readonly IUnitOfWork inner;

        /// <summary>Initializes a new instance of the <see cref="DisposableUnitOfWork"/> class.</summary>
        /// <param name="unitOfWorkFactory">The factory that supplies the inner unit of work.</param>
        public DisposableUnitOfWork(IUnitOfWorkFactory unitOfWorkFactory)
        {
            // The inner instance is fetched once, here, and kept for the wrapper's whole lifetime;
            // later calls never ask the factory again.
            this.inner = unitOfWorkFactory.GetUnitOfWork();
        }

        /// <inheritdoc />
        public IDataProvider DataProvider => this.inner.DataProvider;

        /// <inheritdoc />
        public void BeginTransaction()
        {
            // Opening a transaction here opens it on the inner unit of work, so the matching
            // CommitTransaction or RollbackTransaction can come through this wrapper or through
            // any other holder of the same inner instance.
            this.inner.BeginTransaction();
        }

        /// <inheritdoc />
        public void BeginTransaction(IsolationLevel isolationLevel)
        {
            this.inner.BeginTransaction(isolationLevel);
        }

        /// <inheritdoc />
        public void Clear(bool dispose = true)
        {
            // The dispose flag is passed through as given, so the default true reaches the inner
            // Clear unless the caller overrides it.
            this.inner.Clear(dispose);
        }

        /// <inheritdoc />
        public void Close()
        {
            this.inner.Close();
        }

        /// <inheritdoc />
        public void CommitTransaction()
        {
            this.inner.CommitTransaction();
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Intentionally empty: the inner unit of work is shared and must keep the same instance.
        }

        /// <inheritdoc />
        public void Evict(object obj)
        {
            this.inner.Evict(obj);
        }
        
        /// <inheritdoc />
        public void ExecuteWithoutChangeTracking(Action action)
        {
            this.inner.ExecuteWithoutChangeTracking(action);
        }

        /// <inheritdoc />
        public IRepository GetRepository(Type type)
        {
            return this.inner.GetRepository(type);
        }

        /// <inheritdoc />
        public void RollbackTransaction()
        {
            this.inner.RollbackTransaction();
        }

        /// <inheritdoc />
        public void Save()
        {
            this.inner.Save();
        }

        /// <inheritdoc />
        public Task SaveAsync(CancellationToken cancellationToken)
        {
            // The inner task is returned without awaiting, so its exceptions and cancellation
            // reach the caller's own await.
            return this.inner.SaveAsync(cancellationToken);
        }

        /// <inheritdoc />
        public void SaveWithoutChangeTracking(Action action)
        {
            this.inner.SaveWithoutChangeTracking(action);
        }

        /// <inheritdoc />
        public IRepository<T> GetRepository<T>() where T : class, IBusinessObject
        {
            // Repositories come from the inner unit of work, so entities read or inserted through
            // them are saved by this wrapper's Save.
            return this.inner.GetRepository<T>();
        }

        /// <inheritdoc />
        public T GetTypedRepository<T>() where T : class, IRepository
        {
            return this.inner.GetTypedRepository<T>();
        }

        /// <inheritdoc />
        public void Reattach<T>(T value) where T : class, IBusinessObject
        {
            this.inner.Reattach(value);
        }

        /// <inheritdoc />
        public void Refresh<T>(T obj) where T : class, IBusinessObject
        {
            this.inner.Refresh(obj);
        }
    }
}
