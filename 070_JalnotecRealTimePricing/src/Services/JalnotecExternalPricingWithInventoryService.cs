/*
 * Concrete price-matrix pricing service registered as JalnotecWithInventory, which plugs the
 * generic pricing and inventory services into PriceMatrixExternalPricingServiceBase.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Plugins.Pricing;
using Jalnotec.RealTimePricing.SystemSettings;

namespace Jalnotec.RealTimePricing.Services
{
    [DependencyName("JalnotecWithInventory")]
    public sealed class JalnotecExternalPricingWithInventoryService : PriceMatrixExternalPricingServiceBase
    {
        public JalnotecExternalPricingWithInventoryService(IUnitOfWorkFactory unitOfWorkFactory, RealTimePricingSettings realTimePricingSettings, Lazy<IPerRequestCacheManager> perRequestCacheManager, Lazy<IPriceMatrixUtilities> priceMatrixUtilities, PricingServiceGeneric pricingServiceGeneric, InventoryServiceV2Generic inventoryServiceV2Generic)
            : base(unitOfWorkFactory, realTimePricingSettings, perRequestCacheManager, priceMatrixUtilities)
        {
            // Both are set here, before any GetPrice call can run. With InventoryService non-null,
            // the base class attaches inventory results to the prices it returns.
            PricingService = pricingServiceGeneric;
            InventoryService = inventoryServiceV2Generic;
        }
    }
}
