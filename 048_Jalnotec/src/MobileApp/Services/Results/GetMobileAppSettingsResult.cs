/*
 * Result of the mobile app settings service; MobileAppSettingsModel has the same property names,
 * which AutoMapper matches to copy the values.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.MobileApp.Services.Results
{
    public class GetMobileAppSettingsResult : ResultBase
    {
        public Guid StartingCategoryForBrowsing { get; set; }

        public bool HasCheckout { get; set; }

        public bool OverrideCheckoutNavigation { get; set; }

        public string CheckoutUrl { get; set; }

        public bool AddToCartInProductList { get; set; }
    }
}
