/*
 * Holds one pipe together with the dependency order and name it was given, all set once when
 * PipeAssemblyFactory builds a PipeDependency.
 */
namespace Jalnotec.Plugins.Pipelines
{
    using Jalnotec.Core.Plugins.Pipelines;

    public partial class PipeAssemblyFactory
    {
        private partial class PipeDependency<TIn, TOut>
        {
            public PipeDependency(int dependencyOrder, string dependencyName, IPipe<TIn, TOut> pipe)
            {
                this.DependencyOrder = dependencyOrder;
                this.DependencyName = dependencyName;
                this.Pipe = pipe;
            }
        }
    }
}
