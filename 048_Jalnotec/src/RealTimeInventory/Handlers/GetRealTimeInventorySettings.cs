/*
 * Adds real-time inventory flags to the product settings result for a settings request, then
 * passes the result to the next handler.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.RealTimeInventory.SystemSettings;

namespace Jalnotec.RealTimeInventory.Handlers
{
    using Jalnotec.Core.Services;

    [DependencyName(nameof(GetRealTimeInventorySettings))]
    public sealed class GetRealTimeInventorySettings : HandlerBase<GetSettingsParameter, GetProductSettingsResult>
    {
        private readonly InventorySettings inventorySettings;
        private readonly RealTimeInventorySettings realTimeInventorySettings;

        public GetRealTimeInventorySettings(InventorySettings inventorySettings, RealTimeInventorySettings realTimeInventorySettings)
        {
            this.inventorySettings = inventorySettings;
            this.realTimeInventorySettings = realTimeInventorySettings;
        }

        public override int Order => 700;

        public override GetProductSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetProductSettingsResult result)
        {
            // This is true only when the configured inventory service equals "RealTime" exactly.
            // Unlike the cart handlers, this check ignores ShowInventoryOnCart.
            result.RealTimeInventory = this.inventorySettings.InventoryService == "RealTime";
            // Copied directly from the real-time inventory settings group, whether or not
            // real-time inventory is enabled.
            result.InventoryIncludedWithPricing = this.realTimeInventorySettings.IncludedWithPricing;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
