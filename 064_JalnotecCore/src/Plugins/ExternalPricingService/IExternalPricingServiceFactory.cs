/*
 * Declares a factory, derived from ISingletonLifetime, that returns an external pricing service
 * chosen by name.
 */
namespace Jalnotec.Core.Plugins.ExternalPricingService
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IExternalPricingServiceFactory : ISingletonLifetime
    {
        IExternalPricingService GetExternalPricingService(string externalServiceName);
    }
}
