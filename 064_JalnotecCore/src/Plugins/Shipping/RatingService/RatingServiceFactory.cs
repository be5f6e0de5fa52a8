using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Shipping.RatingService
{
    /// <summary>
    /// Resolves the rating service named by the carrier's RatingService field ("None", "Flat",
    /// "Percent", "UPS", ...), which is the service's DependencyName.
    /// </summary>
    public class RatingServiceFactory : IRatingServiceFactory, ISingletonLifetime, IDependency
    {
        protected readonly IDependencyLocator DependencyLocator;

        public RatingServiceFactory(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        public IRatingService GetRatingService(Carrier carrier) => this.DependencyLocator.GetInstance<IRatingService>(carrier.RatingService);
    }
}
