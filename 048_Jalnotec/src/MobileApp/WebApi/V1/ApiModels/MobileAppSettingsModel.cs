/*
 * API response for mobile app settings, filled from GetMobileAppSettingsResult by matching
 * property names; the mapper then sets its Uri to the settings route.
 */
using System;
using Jalnotec.Core.WebApi;
using Newtonsoft.Json;

namespace Jalnotec.MobileApp.WebApi.V1.ApiModels
{
    public class MobileAppSettingsModel : BaseModel
    {
        public Guid StartingCategoryForBrowsing { get; set; }

        public bool HasCheckout { get; set; }

        public bool OverrideCheckoutNavigation { get; set; }

        public string CheckoutUrl { get; set; }

        public bool AddToCartInProductList { get; set; }
    }
}
