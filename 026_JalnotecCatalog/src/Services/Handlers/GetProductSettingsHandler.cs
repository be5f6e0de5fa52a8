/*
 * Fills a product settings result from injected settings groups and passes it to NextHandler.
 * Execute copies inventory, cart, product list, pricing and security values onto the result. Only
 * ShowInventoryAvailability goes through the product handler helper with the unit of work. Unlike
 * the other handlers here, its dependencies are injected directly rather than lazily, and it makes
 * no visibility check.
 */
namespace Jalnotec.Catalog.Services.Handlers
{
    using Jalnotec.Catalog.Services.Handlers.Helpers;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

    [DependencyName("GetProductSettingsHandler")]
    public class GetProductSettingsHandler : HandlerBase<GetSettingsParameter, GetProductSettingsResult>
    {
        protected readonly IGetProductHandlerHelper GetProductHandlerHelper;
        protected readonly CartSettings CartSettings;
        protected readonly ProductListSettings ProductListSettings;
        protected readonly InventorySettings InventorySettings;
        protected readonly PricingSettings PricingSettings;
        protected readonly SecuritySettings SecuritySettings;

        public GetProductSettingsHandler(IGetProductHandlerHelper getProductHandlerHelper, CartSettings cartSettings, ProductListSettings productListSettings, InventorySettings inventorySettings, PricingSettings pricingSettings, SecuritySettings securitySettings)
        {
            this.GetProductHandlerHelper = getProductHandlerHelper;
            this.CartSettings = cartSettings;
            this.ProductListSettings = productListSettings;
            this.InventorySettings = inventorySettings;
            this.PricingSettings = pricingSettings;
            this.SecuritySettings = securitySettings;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetProductSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetProductSettingsResult result)
        {
            result.AllowBackOrder = this.InventorySettings.AllowBackOrder;
            // This is the only value that depends on the unit of work, and the helper decides it.
            result.ShowInventoryAvailability = this.GetProductHandlerHelper.GetShowInventoryAvailability(unitOfWork);
            result.ShowAddToCartConfirmationDialog = this.CartSettings.ShowAddConfirmation;
            result.EnableProductComparisons = this.ProductListSettings.EnableProductComparisons;
            result.AlternateUnitsOfMeasure = this.InventorySettings.AlternateUnitsOfMeasure;
            // Fixed as the string "None" rather than read from any settings group.
            result.ThirdPartyReviews = "None";
            // DefaultView here and StorefrontAccess below are sent as their ToString text.
            result.DefaultViewType = this.ProductListSettings.DefaultView.ToString();
            result.ShowSavingsAmount = this.PricingSettings.ShowSavingsAmount;
            result.ShowSavingsPercent = this.PricingSettings.ShowSavingsPercent;
            result.StorefrontAccess = this.SecuritySettings.StorefrontAccess.ToString();
            // Every field is set before NextHandler runs, so handlers later in the chain receive
            // them already filled.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
