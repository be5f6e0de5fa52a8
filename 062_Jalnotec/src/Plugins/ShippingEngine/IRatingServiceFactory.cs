using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.ShippingEngine
{
    /// <summary>
    /// The rating service is chosen by the carrier object, not by a name string.
    /// </summary>
    public interface IRatingServiceFactory : ISingletonLifetime
    {
        /// <summary>
        /// Gets the rating service.
        /// </summary>
        /// <param name="carrier">The carrier.</param>
        IRatingService GetRatingService(Carrier carrier);
    }
}
