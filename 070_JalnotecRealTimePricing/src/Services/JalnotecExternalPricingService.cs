/*
 * Registers the price-matrix based external pricing service under the dependency name Jalnotec,
 * the same value RealTimePricingSettings.ExternalService defaults to, and plugs the generic
 * pricing service into it.
 */
namespace Jalnotec.RealTimePricing.Services
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Plugins.Pricing;
    using Jalnotec.RealTimePricing.SystemSettings;

    [DependencyName("Jalnotec")]
    public sealed class JalnotecExternalPricingService : PriceMatrixExternalPricingServiceBase
    {
        public JalnotecExternalPricingService(
            IUnitOfWorkFactory unitOfWorkFactory,
            RealTimePricingSettings realTimePricingSettings,
            Lazy<IPerRequestCacheManager> perRequestCacheManager,
            Lazy<IPriceMatrixUtilities> priceMatrixUtilities,
            PricingServiceGeneric pricingServiceGeneric)
            : base(unitOfWorkFactory, realTimePricingSettings, perRequestCacheManager, priceMatrixUtilities)
        {
            // Assigns the inherited PricingService after the base constructor has run, handing the
            // injected PricingServiceGeneric to the price-matrix base class.
            PricingService = pricingServiceGeneric;
        }
    }
}
