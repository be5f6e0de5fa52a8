/*
 * Singleton-lifetime factory that returns a handler of type T, optionally selected by name.
 */
using Jalnotec.Core.Interfaces.Dependency;
namespace Jalnotec.Core.Services.Handlers
{
    public interface IHandlerFactory : ISingletonLifetime, IDependency
    {
        T GetHandler<T>()
            where T : class, IHandler;

        T GetHandler<T>(string name)
            where T : class, IHandler;
    }
}
