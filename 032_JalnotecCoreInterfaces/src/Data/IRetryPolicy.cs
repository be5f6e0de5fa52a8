/*
 * Dependency that runs an action together with the unit of work it operates against.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;

namespace Jalnotec.Core.Interfaces.Data
{
    public interface IRetryPolicy : IDependency
    {
        void Execute(Action action, IUnitOfWork unitOfWork);
    }
}
