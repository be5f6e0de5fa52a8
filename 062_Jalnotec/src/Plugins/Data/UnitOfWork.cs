/*
 * Base unit of work that wraps one IDataProvider and passes transaction, save, clear and disposal
 * calls through to it. Repositories come from the dependency locator, and each is given this
 * unit's provider, so every repository from one unit shares that provider and its transaction. Two
 * helpers turn change tracking off while an action runs and restore the earlier configuration
 * afterwards.
 */
using System;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data;

namespace Jalnotec.Plugins.Data
{
    public abstract class UnitOfWork : IUnitOfWork
    {
        private readonly IDependencyLocator dependencyLocator;
        
        protected UnitOfWork(IDependencyLocator dependencyLocator, IDataProvider dataProvider)
        {
            this.dependencyLocator = dependencyLocator;
            this.DataProvider = dataProvider;
        }
        
        public IDataProvider DataProvider { get; }

        /// <summary>
        /// The repository's DataProvider is overwritten with this unit's, which ties it to this
        /// unit's transaction.
        /// </summary>
        public T GetTypedRepository<T>() where T : class, IRepository
        {
            var repository = this.dependencyLocator.GetInstance<T>();
            repository.DataProvider = this.DataProvider;

            return repository;
        }

        public IRepository<T> GetRepository<T>() where T : class, IBusinessObject
        {
            var repository = this.dependencyLocator.GetInstance<IRepository<T>>();
            repository.DataProvider = this.DataProvider;

            return repository;
        }

        /// <summary>
        /// Builds the closed interface at run time, so a Customer type becomes
        /// IRepository&lt;Customer&gt;, then sets DataProvider by reflection; GetProperty returns
        /// null when the concrete type has no public DataProvider, and SetValue then throws. The
        /// result is null if the instance does not implement IRepository.
        /// </summary>
        public IRepository GetRepository(Type type)
        {
            dynamic repositoryType = typeof(IRepository<>).MakeGenericType(type);
            dynamic repository = this.dependencyLocator.GetInstance(repositoryType);

            repository.GetType().GetProperty("DataProvider").SetValue(repository, this.DataProvider, null);

            return repository as IRepository;
        }

        public void BeginTransaction()
        {
            this.DataProvider.BeginTransaction();
        }

        public void BeginTransaction(IsolationLevel isolationLevel)
        {
            this.DataProvider.BeginTransaction(isolationLevel);
        }

        public void CommitTransaction()
        {
            this.DataProvider.CommitTransaction();
        }

        public void RollbackTransaction()
        {
            this.DataProvider.RollbackTransaction();
        }

        public void Save()
        {
            this.DataProvider.Save();
        }

        /// <summary>
        /// With tracking off during the action, changes are picked up by one explicit DetectChanges
        /// call right before the save.
        /// </summary>
        public void SaveWithoutChangeTracking(Action action)
        {
            // The current configuration is copied with only tracking turned off, so every other
            // setting stays as it was.
            var configuration = this.DataProvider.GetConfiguration();
            this.DataProvider.SetConfiguration(new DataProviderConfiguration(configuration) { ChangeTrackingEnabled = false });
            
            try
            {
                action.Invoke();
                // Only an action that completes is detected and saved; one that throws saves nothing.
                this.DataProvider.DetectChanges();
                this.Save();
            }
            finally
            {
                // The earlier configuration is restored even when the action or the save throws.
                this.DataProvider.SetConfiguration(configuration);
            }
        }

        // Avoid adding BEGIN / COMMIT TRANSACTION
        public void ExecuteWithoutChangeTracking(Action action)
        {
            // Makes the same tracking switch as SaveWithoutChangeTracking but calls neither
            // DetectChanges nor Save, so persisting the action's changes is left to the caller.
            var configuration = this.DataProvider.GetConfiguration();
            this.DataProvider.SetConfiguration(new DataProviderConfiguration(configuration) { ChangeTrackingEnabled = false });
            
            try
            {
                action.Invoke();
            }
            finally
            {
                this.DataProvider.SetConfiguration(configuration);
            }
        }
        
        public Task SaveAsync(CancellationToken cancellationToken)
        {
            return this.DataProvider.SaveAsync(cancellationToken);
        }

        public void Clear(bool dispose = true)
        {
            this.DataProvider.Clear(dispose);
        }

        public void Evict(object obj)
        {
            this.DataProvider.Evict(obj);
        }

        public void Reattach<T>(T obj) where T : class, IBusinessObject
        {
            this.DataProvider.Reattach(obj);
        }

        public void Refresh<T>(T obj) where T : class, IBusinessObject
        {
            this.DataProvider.Refresh(obj);
        }

        /// <summary>
        /// Close and Dispose both dispose the shared DataProvider, so repositories handed out by
        /// this unit are left holding a disposed provider.
        /// </summary>
        public void Close()
        {
            this.DataProvider.Dispose();
        }

        public void Dispose()
        {
            this.DataProvider.Dispose();
        }
    }
}
