/*
 * A singleton source of the cart order provider to use.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Cart
{
    public interface ICartOrderProviderFactory : ISingletonLifetime
    {
        ICartOrderProvider GetCartOrderProvider();
    }
}
