/*
 * Task with a parameterless Run, registered as a multi-instance dependency.
 */
namespace Jalnotec.Core.BootStrapper
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IShutdownTask : IMultiInstanceDependency
    {
        void Run();
    }
}
