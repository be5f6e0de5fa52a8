/*
 * Singleton-lifetime factory that hands out the site context service.
 */
namespace Jalnotec.Core.Context.Services
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface ISiteContextServiceFactory : ISingletonLifetime
    {
        ISiteContextService GetSiteContextService();
    }
}
