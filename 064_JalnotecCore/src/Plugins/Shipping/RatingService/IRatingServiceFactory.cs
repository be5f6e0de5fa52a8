/*
 * Declares a singleton-lifetime factory choosing the IRatingService for a carrier.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Shipping.RatingService
{
    public interface IRatingServiceFactory : ISingletonLifetime
    {
        IRatingService GetRatingService(Carrier carrier);
    }
}
