/*
 * Declares a single parameterless RegisterDependencies method with no return value.
 */
namespace Jalnotec.Core.BootStrapper
{
    public interface IDependencyRegistrar
    {
        void RegisterDependencies();
    }
}
