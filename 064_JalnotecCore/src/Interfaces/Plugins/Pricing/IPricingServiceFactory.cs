/*
 * Picks a pricing service either by an optional customer order id or by service name.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.Plugins.Pricing
{
    public interface IPricingServiceFactory : ISingletonLifetime
    {
        IPricingService GetPricingService(Guid? customerOrderId = null);

        IPricingService GetPricingService(string pricingServiceName);
    }
}
