/*
 * Runs a callback with an IServiceScope, in an async form and an Action form; both return a Task
 * to await.
 */
using System;
using System.Threading.Tasks;
using Jalnotec.Core.Interfaces.Dependency;
using Microsoft.Extensions.DependencyInjection;

namespace Jalnotec.Core.Common
{
    public interface IScopedTaskRunner : ISingletonLifetime
    {
        Task RunAsync(Func<IServiceScope, Task> action);

        Task Run(Action<IServiceScope> action);
    }
}
