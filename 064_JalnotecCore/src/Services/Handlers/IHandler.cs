/*
 * Declares chained handlers, each with an Order and a RegisterNext link. The generic form executes
 * in a unit of work, taking a parameter and a result and returning a result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Services.Handlers
{
    public interface IHandler : IExtension
    {
        int Order { get; }

        void RegisterNext(IHandler handler);
    }

    [DependencyInterceptable]
    public interface IHandler<TIn, TOut> : IDependency, IHandler
    {
        TOut Execute(IUnitOfWork unitOfWork, TIn parameter, TOut result);
    }
}
