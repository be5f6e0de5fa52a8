/*
 * Declares a factory that runs a pipeline for one parameter and result pair, and the pipe
 * contract, where each pipe has an Order and returns a result within a unit of work.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Pipelines
{
    public interface IPipeAssemblyFactory : ISingletonLifetime
    {
        TOut ExecutePipeline<TIn, TOut>(TIn parameter, TOut result) 
            where TIn : PipeParameterBase
            where TOut : PipeResultBase;
    }

    public interface IPipe<TIn, TOut> : IMultiInstanceDependency, IExtension
    {
        int Order { get; }

        TOut Execute(IUnitOfWork unitOfWork, TIn parameter, TOut result);
    }
}
