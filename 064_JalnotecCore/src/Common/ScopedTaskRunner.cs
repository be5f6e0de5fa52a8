using System;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Core.Interfaces.Dependency;
using Microsoft.Extensions.DependencyInjection;

namespace Jalnotec.Core.Common
{
    /// <summary>
    /// This class is a <see cref="ISingletonLifetime"/> so that it can be injected into singleton services,
    /// and then <see cref="IScopedTaskRunner"/> methods could be called to run tasks with scoped services.
    /// This can be used for tasks which are started in singleton services.
    /// </summary>
    public class ScopedTaskRunner : IScopedTaskRunner, ISingletonLifetime
    {
        private readonly IServiceScopeFactory serviceScopeFactory;

        /// <summary>
        /// Creates new instance of <see cref="ScopedTaskRunner"/>.
        /// </summary>
        /// <param name="serviceScopeFactory"></param>
        public ScopedTaskRunner(IServiceScopeFactory serviceScopeFactory)
        {
            this.serviceScopeFactory = serviceScopeFactory;
        }

        #region IScopedTaskRunner Members

        /// <summary>
        /// Gets the <see cref="IServiceProvider"/> limited to the scope of the <paramref name="action"/>.
        /// </summary>
        public Task RunAsync(Func<IServiceScope, Task> action)
        {
            // Suppressing flow keeps the caller's AsyncLocal state out of the background task;
            // disposing the flow control restores flow on the calling thread.
            using (var pause = ExecutionContext.SuppressFlow())
            {
                return Task.Run(async () =>
                {
                    // The scope is created inside the task and disposed only after the action's
                    // returned task completes, so scoped services stay valid across its awaits.
                    using var scope = serviceScopeFactory.CreateScope();
                    // Exceptions from the action surface only through the returned Task.
                    await action(scope);
                });
            }
        }

        /// <summary>
        /// Gets the <see cref="IServiceProvider"/> limited to the scope of the <paramref name="action"/>.
        /// </summary>
        public Task Run(Action<IServiceScope> action)
        {
            using (var pause = ExecutionContext.SuppressFlow())
            {
                return Task.Run(() =>
                {
                    // Disposed once the synchronous action returns, so the action must not keep
                    // scoped services beyond that.
                    using var scope = serviceScopeFactory.CreateScope();
                    action(scope);
                });
            }
        }

        #endregion
    }
}
