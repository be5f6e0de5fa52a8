/*
 * Runs the pipeline for a parameter and result pair derived from the pipe base types and returns
 * the result.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Pipelines
{
    [DependencyInterceptable]
    public interface IPipeAssemblyFactory : ISingletonLifetime
    {
        TOut ExecutePipeline<TIn, TOut>(TIn parameter, TOut result)
            where TIn : PipeParameterBase
            where TOut : PipeResultBase;
    }
}
