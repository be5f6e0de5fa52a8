/*
 * Declares a factory that hands out an ICartOrderProvider.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Cart
{
    public interface ICartOrderProviderFactory : ISingletonLifetime, IDependency
    {
        ICartOrderProvider GetCartOrderProvider();
    }
}
