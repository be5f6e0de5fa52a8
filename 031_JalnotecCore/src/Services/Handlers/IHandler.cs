/*
 * Handlers expose an Order and register a next handler; typed handlers execute on a unit of work,
 * an input and the current result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
namespace Jalnotec.Core.Services.Handlers
{
    public interface IHandler : IDependency
    {
        int Order { get; }

        void RegisterNext(IHandler handler);
    }

    public interface IHandler<TIn, TOut> : IHandler, IDependency
    {
        TOut Execute(IUnitOfWork unitOfWork, TIn parameter, TOut result);
    }
}
