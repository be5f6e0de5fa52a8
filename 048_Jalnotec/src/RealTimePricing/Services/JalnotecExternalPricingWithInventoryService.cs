/*
 * Provides the price-matrix external pricing service variant that also carries an inventory
 * service, and it can be selected through the settings by its registered name.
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
    /// Registered as "JalnotecWithInventory" so it can be chosen in the settings.
    /// </summary>
    [DependencyName("JalnotecWithInventory")]
    public sealed class JalnotecExternalPricingWithInventoryService : PriceMatrixExternalPricingServiceBase
    {
        public JalnotecExternalPricingWithInventoryService(
            IUnitOfWorkFactory unitOfWorkFactory,
            RealTimePricingSettings realTimePricingSettings,
            Lazy<IPerRequestCacheManager> perRequestCacheManager,
            Lazy<IPriceMatrixUtilities> priceMatrixUtilities,
            InventoryServiceV2Generic inventoryServiceV2Generic)
            : base(unitOfWorkFactory, realTimePricingSettings, perRequestCacheManager, priceMatrixUtilities)
        {
            // Looked up by name through the global dependency locator, as in the plain Jalnotec
            // variant, so a "Generic" IPricingService must be registered.
            this.PricingService = DependencyLocator.Current.GetInstance<IPricingService>("Generic");
            // The injected generic inventory service is the only difference from the plain
            // variant.
            this.InventoryService = inventoryServiceV2Generic;
        }
    }
}
