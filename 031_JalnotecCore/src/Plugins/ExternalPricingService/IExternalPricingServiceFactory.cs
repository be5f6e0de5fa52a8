/*
 * Declares a factory that returns an IExternalPricingService chosen by its service name.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.ExternalPricingService
{
    public interface IExternalPricingServiceFactory : ISingletonLifetime, IDependency
    {
        IExternalPricingService GetExternalPricingService(string externalServiceName);
    }
}
