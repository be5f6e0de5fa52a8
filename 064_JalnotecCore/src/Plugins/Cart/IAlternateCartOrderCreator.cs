/*
 * Creates a customer order for an alternate cart, and lets a caller set one.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Cart
{
    public interface IAlternateCartOrderCreator : IDependency
    {
        CustomerOrder CreateAlternateCartOrder();

        void SetAlternateCartOrder(CustomerOrder customerOrder);
    }
}
