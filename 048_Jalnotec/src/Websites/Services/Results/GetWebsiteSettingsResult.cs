/*
 * Settings payload filled by the GetWebsiteSettings handler; its members are flags, keys and text
 * values copied or derived there, with the CMS type written as its enum name in JSON.
 */
namespace Jalnotec.Websites.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public class GetWebsiteSettingsResult : ResultBase
    {
        public bool MobileAppEnabled { get; set; }

        public bool UseTokenExGateway { get; set; }

        public bool UseECheckTokenExGateway { get; set; }

        public bool TokenExTestMode { get; set; }

        public bool UsePaymetricGateway { get; set; }

        public bool PaymentGatewayRequiresAuthentication { get; set; }

        public int DefaultPageSize { get; set; }

        public bool EnableCookiePrivacyPolicyPopup { get; set; }

        public bool EnableDynamicRecommendations { get; set; }

        public bool DisableGoogleScriptsInclusion { get; set; }

        public string GoogleMapsApiKey { get; set; }

        /// <summary>
        /// Holds a GoogleTrackingTypes name as text, which is None for hosts outside the tracked
        /// list.
        /// </summary>
        public string GoogleTrackingTypeComputed { get; set; }

        public string GoogleTrackingAccountId { get; set; }

        /// <summary>
        /// StringEnumConverter writes the CmsType name instead of its number; the handler leaves
        /// this unset when the stored value does not parse.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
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

        /// <summary>
        /// True means test mode; it is derived as the negation of the live setting, so it reads
        /// opposite to SquareLive.
        /// </summary>
        public bool PaystandTestMode { get; set; }
        public string SquareLocationId { get; set; }
        public bool SquareLive { get; set; }

        public bool EnableTokenAuthentication { get; set; }

        public bool IncludeRealTimeInventoryAndPricingForSeo { get; set; }

        public string ProductImageSearchAPIKey { get; set; }

        public bool EnableCdnPrefix { get; set; }

        public string CdnPrefix { get; set; }

        public bool UseSpreedlyDropIn { get; set; }

        /// <summary>
        /// This flag and AllowSocialPostGeneration are true only when the feature setting is on and
        /// all three API credentials are non-null.
        /// </summary>
        public bool ContentPagesMetadataGeneration { get; set; }

        public bool AllowSocialPostGeneration { get; set; }

        public bool EnableProductStructuredData { get; set; }

        public bool EnableBreadcrumbStructuredData { get; set; }

        public bool EnableSitelinksSearchBoxStructuredData { get; set; }

        public bool EnableOrganizationStructuredData { get; set; }
    }
}
