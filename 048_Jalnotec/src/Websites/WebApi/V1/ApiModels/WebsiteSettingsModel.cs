/*
 * Carries data only: a flat set of storefront switches, keys and values with no logic. Any
 * property the mapping does not set keeps its default, so a bool reads false, DefaultPageSize
 * reads zero and a string reads null. Because of this, a setting missing from the source quietly
 * turns a feature off rather than failing.
 */
namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;
    using Jalnotec.Data.Entities;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The website settings the storefront reads, mapped by name from GetWebsiteSettingsResult.
    /// </summary>
    public class WebsiteSettingsModel : BaseModel
    {
        /// <summary>
        /// Each gateway and drop-in flag is separate; nothing here stops more than one payment
        /// option from being set at once.
        /// </summary>
        public bool MobileAppEnabled { get; set; }

        public bool UseTokenExGateway { get; set; }

        public bool UseECheckTokenExGateway { get; set; }

        public bool TokenExTestMode { get; set; }

        public bool UsePaymetricGateway { get; set; }

        public bool PaymentGatewayRequiresAuthentication { get; set; }

        /// <summary>
        /// Zero when unset; nothing here enforces a positive page size.
        /// </summary>
        public int DefaultPageSize { get; set; }

        public bool EnableCookiePrivacyPolicyPopup { get; set; }

        public bool EnableDynamicRecommendations { get; set; }

        public bool DisableGoogleScriptsInclusion { get; set; }

        public string GoogleMapsApiKey { get; set; }

        /// <summary>
        /// A plain string, not an enum, so any value set by the source passes through unchanged.
        /// </summary>
        public string GoogleTrackingTypeComputed { get; set; }

        public string GoogleTrackingAccountId { get; set; }

        /// <summary>
        /// Nullable, so an unknown CMS type stays null instead of falling back to the enum's first
        /// value.
        /// </summary>
        public CmsType? CmsType { get; set; }

        public bool IncludeSiteNameInPageTitle { get; set; }

        public string PageTitleDelimiter { get; set; }

        public bool SiteNameAfterTitle { get; set; }

        public string ReCaptchaSiteKey { get; set; }

        public bool ReCaptchaEnabledForContactUs { get; set; }

        public bool ReCaptchaEnabledForCreateAccount { get; set; }

        public bool ReCaptchaEnabledForForgotPassword { get; set; }

        public bool ReCaptchaEnabledForShareProduct { get; set; }

        public bool AdvancedSpireCmsFeatures { get; set; }

        public bool PreviewLoginEnabled { get; set; }

        public bool UseAdyenDropIn { get; set; }

        public bool MaintenanceModeEnabled { get; set; }

        public bool UseSquareGateway { get; set; }

        public string SquareApplicationId { get; set; }

        public bool UsePaystandDropIn { get; set; }

        public string PaystandPublishableKey { get; set; }

        public bool PaystandTestMode { get; set; }

        public string SquareLocationId { get; set; }

        public bool SquareLive { get; set; }

        public bool EnableTokenAuthentication { get; set; }

        public bool IncludeRealTimeInventoryAndPricingForSeo { get; set; }

        public string ProductImageSearchAPIKey { get; set; }

        /// <summary>
        /// The flag and CdnPrefix are set independently; the flag can be true while the prefix is
        /// null.
        /// </summary>
        public bool EnableCdnPrefix { get; set; }

        public string CdnPrefix { get; set; }

        public bool UseSpreedlyDropIn { get; set; }

        public bool ContentPagesMetadataGeneration { get; set; }

        public bool AllowSocialPostGeneration { get; set; }

        public bool EnableProductStructuredData { get; set; }

        public bool EnableBreadcrumbStructuredData { get; set; }

        public bool EnableSitelinksSearchBoxStructuredData { get; set; }

        public bool EnableOrganizationStructuredData { get; set; }
    }
}
