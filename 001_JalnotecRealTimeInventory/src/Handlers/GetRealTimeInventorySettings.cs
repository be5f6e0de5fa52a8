/*
 * Copies two inventory flags into the product settings result so callers of the settings service
 * can tell whether real-time inventory is active, then continues the chain.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.RealTimeInventory.SystemSettings;

namespace Jalnotec.RealTimeInventory.Handlers
{
    [DependencyName("GetRealTimeInventorySettings")]
    public sealed class GetRealTimeInventorySettings : HandlerBase<GetSettingsParameter, GetProductSettingsResult>
    {
        private readonly InventorySettings _inventorySettings;
        private readonly RealTimeInventorySettings _realTimeInventorySettings;
        public GetRealTimeInventorySettings(InventorySettings inventorySettings, RealTimeInventorySettings realTimeInventorySettings)
        {
            _inventorySettings = inventorySettings;
            _realTimeInventorySettings = realTimeInventorySettings;
        }

        public override int Order => 700;

        public override GetProductSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetProductSettingsResult result)
        {
            // True only when the configured service name is exactly "RealTime"; unlike the cart
            // handlers, the cart display setting plays no part.
            result.RealTimeInventory = _inventorySettings.InventoryService == "RealTime";
            // Taken directly from the real-time inventory settings group, independent of the
            // service name check.
            result.InventoryIncludedWithPricing = _realTimeInventorySettings.IncludedWithPricing;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
