/*
 * Copies catalog-related system settings into one GetProductSettingsResult for the client and
 * derives a few values from them and from the current visitor. Most fields are direct copies, and
 * enum settings are turned into their names by ToString. The derived values are backorder
 * availability per fulfillment method, inventory visibility, and the browse, price and add-to-cart
 * permissions. Those permissions depend on whether SiteContext holds a signed-in or remembered
 * user profile. Price filters are offered only when prices are visible, and the filled result then
 * goes to the next handler.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductSettingsHandler
{
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

    [DependencyName("GetProductSettings")]
    public sealed class GetProductSettings : HandlerBase<GetSettingsParameter, GetProductSettingsResult>
    {
        /// <summary>
        /// Settings groups supplied by the constructor and only read in Execute.
        /// </summary>
        private readonly CartSettings cartSettings;
        private readonly ProductListSettings productListSettings;
        private readonly ProductDetailPageSettings productDetailPageSettings;
        private readonly InventorySettings inventorySettings;
        private readonly PricingSettings pricingSettings;
        private readonly SecuritySettings securitySettings;
        private readonly CatalogGeneralSettings catalogGeneralSettings;
        private readonly ICatalogPathBuilder catalogPathBuilder;
        private readonly TaxesSettings taxesSettings;
        private readonly IntegrationConnectorSettings integrationConnectorSettings;
        private readonly ProductRecommendationSettings productRecommendationSettings;

        public GetProductSettings(
            CartSettings cartSettings,
            ProductListSettings productListSettings,
            ProductDetailPageSettings productDetailPageSettings,
            InventorySettings inventorySettings,
            PricingSettings pricingSettings,
            SecuritySettings securitySettings,
            CatalogGeneralSettings catalogGeneralSettings,
            ICatalogPathBuilder catalogPathBuilder,
            TaxesSettings taxesSettings,
            IntegrationConnectorSettings integrationConnectorSettings,
            ProductRecommendationSettings productRecommendationSettings)
        {
            this.cartSettings = cartSettings;
            this.productListSettings = productListSettings;
            this.productDetailPageSettings = productDetailPageSettings;
            this.inventorySettings = inventorySettings;
            this.pricingSettings = pricingSettings;
            this.securitySettings = securitySettings;
            this.catalogGeneralSettings = catalogGeneralSettings;
            this.catalogPathBuilder = catalogPathBuilder;
            this.taxesSettings = taxesSettings;
            this.integrationConnectorSettings = integrationConnectorSettings;
            this.productRecommendationSettings = productRecommendationSettings;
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
            result.AllowBackOrder = this.inventorySettings.AllowBackOrder;
            // Delivery backorders follow the general AllowBackOrder flag alone, while pickup also
            // needs AllowBackOrderForPickup. For example, AllowBackOrder true with the pickup flag
            // false gives true for delivery and false for pickup.
            result.AllowBackOrderForDelivery = this.inventorySettings.AllowBackOrder;
            result.AllowBackOrderForPickup = this.inventorySettings.AllowBackOrder && this.inventorySettings.AllowBackOrderForPickup;
            result.ShowAddToCartConfirmationDialog = this.cartSettings.ShowAddConfirmation;
            result.EnableProductComparisons = this.productListSettings.EnableProductComparisons;
            // Enum settings are sent as their member names, so the client compares strings rather
            // than numbers.
            result.DefaultViewType = this.productListSettings.DefaultView.ToString();
            result.ProductLoadStyle = this.productListSettings.ProductLoadStyle.ToString();
            result.NumberOfProductsToLoad = this.productListSettings.NumberOfProductsToLoad;
            result.DisplayAttributesInTabs = this.productDetailPageSettings.DisplayAttributesInTabs;
            result.AttributesTabSortOrder = this.productDetailPageSettings.AttributesTabSortOrder.ToString();
            result.DisplayDocumentsInTabs = this.productDetailPageSettings.DisplayDocumentsInTabs;
            result.DocumentsTabSortOrder = this.productDetailPageSettings.DocumentsTabSortOrder.ToString();
            result.DisplayInventoryPerWarehouse = this.inventorySettings.DisplayInventoryPerWarehouse;
            result.DisplayInventoryPerWarehouseOnlyOnProductDetail = this.inventorySettings.DisplayInventoryPerWarehouseOnlyOnProductDetail;
            result.AlternateUnitsOfMeasure = this.inventorySettings.AlternateUnitsOfMeasure;
            result.LowStockQuantity = this.inventorySettings.LowStockQuantity;
            result.ShowSavingsAmount = this.pricingSettings.ShowSavingsAmount;
            result.ShowSavingsPercent = this.pricingSettings.ShowSavingsPercent;
            result.UseUpdatedRoundingLogic = this.pricingSettings.UseUpdatedRoundingLogic;
            result.PricingService = this.pricingSettings.Service;
            result.StorefrontAccess = this.securitySettings.StorefrontAccess.ToString();
            result.ImageProvider = this.catalogGeneralSettings.ImageProvider.ToString();
            // EnableVat comes from the IsVatEnabled method rather than from a stored flag.
            result.EnableVat = this.taxesSettings.IsVatEnabled();
            result.VatPriceDisplay = this.taxesSettings.VatPriceDisplay.ToString();
            // Always set to the fixed string None, and no setting is consulted for it.
            result.ThirdPartyReviews = "None";

            // Starts hidden, and any display mode other than Always or Secure leaves it false.
            result.ShowInventoryAvailability = false;
            if (this.inventorySettings.ShowInventoryAvailability == InventoryAvailabilityDisplay.Always)
            {
                result.ShowInventoryAvailability = true;
            }
            else if (this.inventorySettings.ShowInventoryAvailability == InventoryAvailabilityDisplay.Secure)
            {
                // Secure shows inventory to anyone with a current or remembered user profile and
                // hides it from anonymous visitors.
                result.ShowInventoryAvailability = SiteContext.Current.UserProfileDto != null || SiteContext.Current.RememberedUserProfileDto != null;
            }

            // Signed-in or remembered users keep all three permissions, and only anonymous
            // visitors are restricted below.
            result.CanSeeProducts = true;
            result.CanSeePrices = true;
            result.CanAddToCart = true;
            // For an anonymous visitor, SignInRequiredToBrowse gives CanSeeProducts false,
            // CanSeePrices true and CanAddToCart false. SignInRequiredToAddToCartOrSeePrices gives
            // products without prices or cart, and NoSignInRequired gives all three.
            if (SiteContext.Current.UserProfileDto == null && SiteContext.Current.RememberedUserProfileDto == null)
            {
                result.CanSeeProducts = this.securitySettings.StorefrontAccess !=
                                             StorefrontAccess.SignInRequiredToBrowse;
                result.CanSeePrices =
                    this.securitySettings.StorefrontAccess != StorefrontAccess.SignInRequiredToAddToCartOrSeePrices;
                result.CanAddToCart = this.securitySettings.StorefrontAccess == StorefrontAccess.NoSignInRequired;
            }

            // Reads CanSeePrices as computed above, so this line must stay after the permission
            // block.
            result.CanShowPriceFilters = this.productListSettings.ShowPriceFilter && result.CanSeePrices;
            result.DisplayFacetsForStockedItems = this.productListSettings.DisplayFacetsForStockedItems;
            // The catalog path comes from the builder, called with an empty string and null,
            // rather than from a setting.
            result.CatalogUrlPath = this.catalogPathBuilder.MakeCatalogUrlPath(string.Empty, null);

            // The enable flag comes from the integration connector settings, while the tracking
            // URL, site name, API version and console-logging flag below come from the product
            // recommendation settings.
            result.EnableProductRecommendations = this.integrationConnectorSettings.EnableProductRecommendations;
            result.PeeriusTrackingUrl = this.productRecommendationSettings.PeeriusTrackingUrl;
            result.PeeriusSiteName = this.productRecommendationSettings.PeeriusSiteName;
            result.PeeriusApiVersion = this.productRecommendationSettings.PeeriusApiVersion;
            result.EnablePeeriusRequestsConsoleLogs =
                this.productRecommendationSettings.EnablePeeriusRequestsConsoleLogs;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
