using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    /// <summary>
    ///     A set of configurations that define the basic functionality of the product catalog.
    /// </summary>
    public class ProductSettingsModel : BaseModel
    {
        /// <summary>
        ///     AllowBackOrder, is obsolete. Use AllowBackOrderForDelivery instead.
        /// </summary>
        [System.Obsolete("Use AllowBackOrderForDelivery instead.")]
        public bool AllowBackOrder { get; set; }

        /// <summary>
        ///     AllowBackOrderForDelivery, is use to set whether back order is enable or not for delivery.
        /// </summary>
        public bool AllowBackOrderForDelivery { get; set; }

        /// <summary>
        ///     AllowBackOrderForPickup, is use to set whether back order is enable or not for pickup.
        /// </summary>
        public bool AllowBackOrderForPickup { get; set; }

        /// <summary>
        /// Like every bool in this model, this reads as false when a request body leaves it out, so
        /// an omitted value and an explicit false look the same.
        /// </summary>
        public bool ShowInventoryAvailability { get; set; }

        public bool ShowAddToCartConfirmationDialog { get; set; }

        public bool EnableProductComparisons { get; set; }

        public bool AlternateUnitsOfMeasure { get; set; }

        /// <summary>
        /// This is held as a string rather than a flag, so its value is free text, and this model
        /// puts no limit on which values are accepted.
        /// </summary>
        public string ThirdPartyReviews { get; set; }
        
        /// <summary>
        /// Like ProductLoadStyle, this is a free string, so the meaning of each value lies with
        /// whatever reads it, not with this model.
        /// </summary>
        public string DefaultViewType { get; set; }

        /// <summary>
        ///     ProductLoadStyle use to set wheather you need to display infinite scroll or a page to navigate next and previous.
        /// </summary>
        public string ProductLoadStyle { get; set; }

        /// <summary>
        ///     NumberOfProductsToLoad use to set how many products need to show when user scroll down. Required only for Infinite Scroll option.
        /// </summary>
        public int NumberOfProductsToLoad { get; set; }

        /// <summary>
        ///     ShowSavingsAmount use to set whether to appear the savings amount or not.
        /// </summary>
        public bool ShowSavingsAmount { get; set; }

        /// <summary>
        ///     ShowSavingsPercent use to set whether to display the savings percent or not.
        /// </summary>
        public bool ShowSavingsPercent { get; set; }

        /// <summary>
        ///     RealTimePricing is use to set whether to audit real time information or not and also avoid the delay while get information from external plugin.
        /// </summary>
        public bool RealTimePricing { get; set; }

        /// <summary>
        ///     RealTimeInventory, is use to set whether inventory is from plugin or DB.
        /// </summary>
        public bool RealTimeInventory { get; set; }

        /// <summary>
        ///     InventoryIncludedWithPricing, is use to seperate the inventory and pricing plugin.
        /// </summary>
        public bool InventoryIncludedWithPricing { get; set; }

        /// <summary>
        ///     StorefrontAccess is use to set whether the products are available on ERP or eCommerce     
        /// </summary>
        public string StorefrontAccess { get; set; }

        /// <summary>
        ///     CanShowPriceFilters
        /// </summary>
        public bool CanShowPriceFilters { get; set; }

        /// <summary>
        ///     CanSeeProducts indicating a customer can access to products or not.
        /// </summary>
        public bool CanSeeProducts { get; set; }

        /// <summary>
        ///     CanSeePrices indicating a customer can access to price or not.
        /// </summary>
        public bool CanSeePrices { get; set; }

        /// <summary>
        ///     CanAddToCart, is use to edit the display of an "add to cart" button.
        /// </summary>
        public bool CanAddToCart { get; set; }

        /// <summary>
        ///     PricingService, is use to get the name or identifier of the pricing.
        /// </summary>
        public string PricingService { get; set; }

        /// <summary>
        ///     DisplayAttributesInTabs, is use to set visibility of the attributes tab.
        /// </summary>
        public bool DisplayAttributesInTabs { get; set; }

        /// <summary>
        ///     AttributesTabSortOrder is use to set the display sequence of the attributes tab.
        /// </summary>
        public string AttributesTabSortOrder { get; set; }

        /// <summary>
        ///     DisplayDocumentsInTabs, can display documents in separate tab.
        /// </summary>
        public bool DisplayDocumentsInTabs { get; set; }

        /// <summary>
        ///     DocumentsTabSortOrder, is use to set the sequence for documents tab displaying on UI.
        /// </summary>
        public string DocumentsTabSortOrder { get; set; }

        /// <summary>
        ///     DisplayInventoryPerWarehouse, use to display the warehouse.
        /// </summary>
        public bool DisplayInventoryPerWarehouse { get; set; }

        /// <summary>
        ///     DisplayInventoryPerWarehouseOnlyOnProductDetail, can display the inventory per warehouse only on the product detail page.
        /// </summary>
        public bool DisplayInventoryPerWarehouseOnlyOnProductDetail { get; set; }

        /// <summary>
        ///     DisplayFacetsForStockedItems
        /// </summary>
        public bool DisplayFacetsForStockedItems { get; set; }

        /// <summary>
        ///     ImageProvider, is use to set name of DefinePlugin used to draw images for frontend/web service calls.
        /// </summary>
        public string ImageProvider { get; set; }

        /// <summary>
        ///     CatalogUrlPath
        /// </summary>
        public string CatalogUrlPath { get; set; }

        /// <summary>
        ///     EnableVat
        /// </summary>
        public bool EnableVat { get; set; }

        /// <summary>
        /// Nothing in this model ties this to EnableVat, so a value can be present here while VAT
        /// is switched off.
        /// </summary>
        public string VatPriceDisplay { get; set; }

        /// <summary>
        ///     EnableProductRecommendations
        /// </summary>
        public bool EnableProductRecommendations { get; set; }

        /// <summary>
        ///     PeeriusTrackingUrl
        /// </summary>
        public string PeeriusTrackingUrl { get; set; }

        /// <summary>
        ///     Gets or sets the name of the site in the peerius platform that represents this site.
        /// </summary>
        /// <value>
        ///     The name of the site.
        /// </value>
        public string PeeriusSiteName { get; set; }

        /// <summary>
        /// This is text rather than a number, so version values are passed through without being
        /// parsed or checked here.
        /// </summary>
        public string PeeriusApiVersion { get; set; }

        /// <summary>
        /// This defaults to false when omitted, so it stays off unless a payload sets it to true.
        /// </summary>
        public bool EnablePeeriusRequestsConsoleLogs { get; set; }
    }
}
