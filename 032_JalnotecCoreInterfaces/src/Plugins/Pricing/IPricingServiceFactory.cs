/*
 * Declares a singleton factory that returns a pricing service for an optional customer order id,
 * which defaults to null.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Pricing
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IPricingServiceFactory : ISingletonLifetime, IDependency
    {
        IPricingService GetPricingService(Guid? customerOrderId = null);
    }
}
