/*
 * Gets, gets-or-creates, or sets the cart's customer order; ClearCache clears the provider's
 * cache.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Cart
{
    public interface ICartOrderProvider : IDependency, IExtension
    {
        CustomerOrder GetCartOrder();

        CustomerOrder GetOrCreateCartOrder();

        void SetCartOrder(CustomerOrder customerOrder);

        void ClearCache();
    }
}
