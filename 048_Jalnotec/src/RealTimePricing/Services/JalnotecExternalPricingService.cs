/*
 * Provides the price-matrix external pricing service registered under the "Jalnotec" name, wired
 * to the pricing service registered as "Generic".
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Data.Entities;
using Jalnotec.RealTimePricing.SystemSettings;
using System;

namespace Jalnotec.RealTimePricing.Services
{
    /// <summary>
    /// Registered as "Jalnotec", the default value of the ExternalService setting.
    /// </summary>
    [DependencyName("Jalnotec")]
    public sealed class JalnotecExternalPricingService : PriceMatrixExternalPricingServiceBase
    {
        public JalnotecExternalPricingService(
            IUnitOfWorkFactory unitOfWorkFactory,
            RealTimePricingSettings realTimePricingSettings,
            Lazy<IPerRequestCacheManager> perRequestCacheManager,
            Lazy<IPriceMatrixUtilities> priceMatrixUtilities)
            : base(unitOfWorkFactory, realTimePricingSettings, perRequestCacheManager, priceMatrixUtilities)
        {
            // The pricing service is resolved by name through the global dependency locator at
            // construction rather than injected, so an IPricingService registered as "Generic"
            // must exist before this class is built.
            this.PricingService = DependencyLocator.Current.GetInstance<IPricingService>("Generic");
        }
    }
}
