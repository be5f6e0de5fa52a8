/*
 * A singleton that hands out a site context service on demand.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Context
{
    public interface ISiteContextServiceFactory : ISingletonLifetime
    {
        ISiteContextService GetSiteContextService();
    }
}
