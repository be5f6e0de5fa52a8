/*
 * Declares running a pipeline for a parameter and result pair, constrained to PipeParameterBase
 * and PipeResultBase subclasses, and returning the result.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Pipelines
{
    public interface IPipeAssemblyFactory : ISingletonLifetime, IDependency
    {
        TOut ExecutePipeline<TIn, TOut>(TIn parameter, TOut result)
            where TIn : PipeParameterBase
            where TOut : PipeResultBase;
    }
}
