/*
 * Declares one pipeline step that takes a unit of work, an input and the current result, returns a
 * result, and carries a settable Order.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Pipelines
{
    public interface IPipe<TIn, TOut> : IMultiInstanceDependency, IDependency
    {
        int Order { get; set; }

        TOut Execute(IUnitOfWork unitOfWork, TIn parameter, TOut result);
    }
}
