/*
 * Provides the cart order: read it, read or create it, replace it, or clear the provider's cache.
 */
namespace Jalnotec.Core.Plugins.Cart
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface ICartOrderProvider : IDependency
    {
        CustomerOrder GetCartOrder();

        CustomerOrder GetOrCreateCartOrder();

        void SetCartOrder(CustomerOrder customerOrder);

        void ClearCache();
    }
}
