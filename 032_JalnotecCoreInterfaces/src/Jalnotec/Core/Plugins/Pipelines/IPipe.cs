/*
 * One pipeline step: Execute receives a unit of work, the input and the running result, and
 * returns a result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Pipelines
{
    public interface IPipe<TIn, TOut> : IMultiInstanceDependency, IExtension
    {
        int Order { get; }

        TOut Execute(IUnitOfWork unitOfWork, TIn parameter, TOut result);
    }
}
