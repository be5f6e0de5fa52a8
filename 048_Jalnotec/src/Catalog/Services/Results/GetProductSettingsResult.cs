/*
 * Holds catalog display and behavior settings as flat values: backorder, inventory and low-stock
 * display, pricing, savings and VAT display, storefront access and what may be seen or done,
 * product page tabs, list loading, facets, image provider, catalog path and recommendation
 * tracking values. Most are booleans; strings carry names, modes and sort orders, and ints carry
 * counts.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System;
    using Jalnotec.Core.Services;

    public class GetProductSettingsResult : ResultBase
    {
        /// <summary>
        /// Marked obsolete; AllowBackOrderForDelivery and AllowBackOrderForPickup split this
        /// setting into two separate flags.
        /// </summary>
        [Obsolete("Use AllowBackOrderForDelivery instead.")]
        public bool AllowBackOrder { get; set; }

        public bool AllowBackOrderForDelivery { get; set; }

        public bool AllowBackOrderForPickup { get; set; }

        public bool ShowInventoryAvailability { get; set; }

        public int LowStockQuantity { get; set; }

        public bool ShowAddToCartConfirmationDialog { get; set; }

        public bool EnableProductComparisons { get; set; }

        public bool AlternateUnitsOfMeasure { get; set; }

        public string ThirdPartyReviews { get; set; }

        public string DefaultViewType { get; set; }

        public string ProductLoadStyle { get; set; }

        public int NumberOfProductsToLoad { get; set; }

        public bool ShowSavingsAmount { get; set; }

        public bool UseUpdatedRoundingLogic { get; set; }

        public bool ShowSavingsPercent { get; set; }

        public bool RealTimePricing { get; set; }
        
        public bool RealTimeInventory { get; set; }

        public bool InventoryIncludedWithPricing { get; set; }

        /// <summary>
        /// Kept as a string, unlike the boolean permission flags that follow.
        /// </summary>
        public string StorefrontAccess { get; set; }

        public bool CanShowPriceFilters { get; set; }

        /// <summary>
        /// CanSeeProducts, CanSeePrices and CanAddToCart are independent flags, so each must be set
        /// on its own; none implies another here.
        /// </summary>
        public bool CanSeeProducts { get; set; }

        public bool CanSeePrices { get; set; }

        public bool CanAddToCart { get; set; }

        public string PricingService { get; set; }

        public bool DisplayAttributesInTabs { get; set; }

        public string AttributesTabSortOrder { get; set; }

        public bool DisplayDocumentsInTabs { get; set; }

        public string DocumentsTabSortOrder { get; set; }

        public bool DisplayInventoryPerWarehouse { get; set; }

        public bool DisplayInventoryPerWarehouseOnlyOnProductDetail { get; set; }

        public bool DisplayFacetsForStockedItems { get; set; }

        public string ImageProvider { get; set; }

        public string CatalogUrlPath { get; set; }

        public bool EnableVat { get; set; }

        public string VatPriceDisplay { get; set; }

        public bool EnableProductRecommendations { get; set; }

        public string PeeriusTrackingUrl { get; set; }

        public string PeeriusSiteName { get; set; }

        public string PeeriusApiVersion { get; set; }

        public bool EnablePeeriusRequestsConsoleLogs { get; set; }
    }
}
