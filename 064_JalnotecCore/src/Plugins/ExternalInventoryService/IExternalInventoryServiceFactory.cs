/*
 * Declares a factory, derived from ISingletonLifetime, that returns an external inventory service
 * chosen by name.
 */
namespace Jalnotec.Core.Plugins.ExternalInventoryService
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IExternalInventoryServiceFactory : ISingletonLifetime
    {
        IExternalInventoryService GetExternalInventoryService(string externalServiceName);
    }
}
