/*
 * Singleton-lifetime factory that returns the rating service for a given carrier.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Shipping.RatingService
{
    public interface IRatingServiceFactory : ISingletonLifetime, IDependency
    {
        IRatingService GetRatingService(Carrier carrier);
    }
}
