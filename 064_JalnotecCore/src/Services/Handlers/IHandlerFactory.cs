/*
 * Declares a singleton-lifetime factory returning a handler of type T, optionally chosen by name.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Services.Handlers
{
    public interface IHandlerFactory : ISingletonLifetime
    {
        T GetHandler<T>() where T : class, IHandler;

        T GetHandler<T>(string name) where T : class, IHandler;
    }
}
