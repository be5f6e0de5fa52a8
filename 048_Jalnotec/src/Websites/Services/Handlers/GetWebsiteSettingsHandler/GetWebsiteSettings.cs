/*
 * Builds the flat settings result for the current website from injected settings groups, a payment
 * gateway from the factory, raw system-setting values and the website row, then continues the
 * chain. Most fields are copied straight across. Analytics tracking is blanked unless the request
 * host is in the tracked-domain list. Gateway-specific keys are read only for the matching gateway
 * name. Each form's reCAPTCHA flag also needs the global switch, and the two generation flags need
 * all three API credentials.
 */
namespace Jalnotec.Websites.Services.Handlers.GetWebsiteSettingsHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.ContentLibrary.SystemSettings;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Membership;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Messaging;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.WebFramework.SystemSettings;
    using PaymentSettings = Jalnotec.Core.SystemSetting.Groups.OrderManagement.PaymentSettings;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Core.Plugins.OptiAI;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;

    [DependencyName("GetWebsiteSettings")]
    public sealed class GetWebsiteSettings : HandlerBase<GetSettingsParameter, GetWebsiteSettingsResult>
    {
        /// <summary>
        /// websiteSettings and siteConfigurationsGeneralSettings share a type; different result
        /// fields are read from each.
        /// </summary>
        private readonly SiteConfigurationsGeneralSettings websiteSettings;
        private readonly PaymentSettings paymentSettings;
        private readonly StorefrontApiSettings storefrontApiSettings;
        private readonly SiteConfigurationsGeneralSettings siteConfigurationsGeneralSettings;
        private readonly WidgetsSettings widgetSettings;
        private readonly AnalyticsSettings analyticsSettings;
        private readonly PageTitleSettings pageTitleSettings;
        private readonly SecuritySettings securitySettings;
        private readonly IPaymentGatewayFactory paymentGatewayFactory;
        private readonly ISystemSettingProvider systemSettingProvider;
        private readonly SeoSettings seoSettings;
        private readonly PerformanceSettings performanceSettings;
        private readonly OptiAISystemSettings optiAISystemSettings;

        /// <summary>
        /// Its AppKey, AppSecret and Url are only checked for null, to decide whether the
        /// generation features may be reported as on.
        /// </summary>
        private readonly IOptiAISettings optiAISettings;

        public GetWebsiteSettings(SiteConfigurationsGeneralSettings websiteSettings, PaymentSettings paymentSettings, StorefrontApiSettings storefrontApiSettings, SiteConfigurationsGeneralSettings siteConfigurationsGeneralSettings, WidgetsSettings widgetSettings, AnalyticsSettings analyticsSettings, PageTitleSettings pageTitleSettings, SecuritySettings securitySettings, IPaymentGatewayFactory paymentGatewayFactory, ISystemSettingProvider systemSettingProvider, SeoSettings seoSettings, PerformanceSettings performanceSettings, OptiAISystemSettings optiAISystemSettings, IOptiAISettings optiAISettings)
        {
            this.websiteSettings = websiteSettings;
            this.paymentSettings = paymentSettings;
            this.storefrontApiSettings = storefrontApiSettings;
            this.siteConfigurationsGeneralSettings = siteConfigurationsGeneralSettings;
            this.widgetSettings = widgetSettings;
            this.analyticsSettings = analyticsSettings;
            this.pageTitleSettings = pageTitleSettings;
            this.securitySettings = securitySettings;
            this.paymentGatewayFactory = paymentGatewayFactory;
            this.systemSettingProvider = systemSettingProvider;
            this.seoSettings = seoSettings;
            this.performanceSettings = performanceSettings;
            this.optiAISystemSettings = optiAISystemSettings;
            this.optiAISettings = optiAISettings;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override GetWebsiteSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetWebsiteSettingsResult result)
        {
            // Outside a request httpContext can be null, and the null-conditional then leaves
            // domain null instead of throwing.
            var httpContext = HttpContextProvider.Current.HttpContext;
            var domain = httpContext?.Request.ActualUrl().Host;
            var trackedDomains = this.analyticsSettings.GoogleTrackedDomains.Split(',');
            var containsDomain = trackedDomains.Any(o => o.EqualsIgnoreCase(domain));

            result.MobileAppEnabled = websiteSettings.EnableMobileApp;

            // Some flags come from PaymentSettings helper methods and others compare
            // UsePaymentSettingsIFrame directly, so at most one of the two iframe comparisons is
            // true.
            result.UseTokenExGateway = this.paymentSettings.UseTokenExIFrame();
            result.UseECheckTokenExGateway = this.paymentSettings.UseEcheckTokenExIFrame();
            result.TokenExTestMode = this.paymentSettings.TokenExTestMode;
            result.UsePaymetricGateway = this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Paymetric;
            result.UseSquareGateway = this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Square;

            // Gateway is matched with ==, exact and case-sensitive. For any other gateway the
            // three Square fields keep what the incoming result held, and GetValue's second
            // argument is the fallback.
            if (this.paymentSettings.Gateway == "Square")
            {
                result.SquareApplicationId = systemSettingProvider.GetValue("Square_ApplicationId", string.Empty);
                result.SquareLocationId = systemSettingProvider.GetValue("Square_LocationId", string.Empty);
                result.SquareLive = systemSettingProvider.GetValue("Square_Live", false);
            }

            // The factory is asked for the configured gateway whatever branch ran above, and its
            // RequiresAuthentication is copied as is.
            var paymentGateway = paymentGatewayFactory.GetPaymentGateway(this.paymentSettings.Gateway);
            result.PaymentGatewayRequiresAuthentication = paymentGateway.RequiresAuthentication;

            result.DefaultPageSize = this.storefrontApiSettings.DefaultPageSize;
            result.EnableCookiePrivacyPolicyPopup = this.siteConfigurationsGeneralSettings.EnableCookiePrivacyPolicyPopup;
            result.EnableDynamicRecommendations = this.widgetSettings.EnableDynamicRecommendations;
            result.DisableGoogleScriptsInclusion = this.siteConfigurationsGeneralSettings.DisableGoogleScriptsInclusion;
            
            result.GoogleMapsApiKey = this.websiteSettings.GoogleApiKey;
            // An untracked host gets the None name and an empty account id, so tracking details
            // are exposed only for listed hosts.
            result.GoogleTrackingTypeComputed = containsDomain ? this.analyticsSettings.GoogleTrackingType.ToString() : GoogleTrackingTypes.None.ToString();
            result.GoogleTrackingAccountId = containsDomain ? this.analyticsSettings.GoogleTrackingAccountId : string.Empty;

            Jalnotec.Data.Entities.CmsType cmsType;
            // The stored CmsType string is parsed into the enum; this TryParse overload is
            // case-sensitive and also accepts numeric strings, and on failure result.CmsType is
            // left unchanged.
            if (Enum.TryParse(unitOfWork.GetRepository<Data.Entities.Website>().Get(SiteContext.Current.WebsiteDto.Id).CmsType, out cmsType))
            {
                result.CmsType = cmsType;
            }

            result.IncludeSiteNameInPageTitle = pageTitleSettings.IncludeSiteName;
            result.PageTitleDelimiter = pageTitleSettings.Delimiter;
            result.SiteNameAfterTitle = pageTitleSettings.SiteNameAfterTitle;

            result.ReCaptchaSiteKey = this.securitySettings.ReCaptchaSiteKey;

            // Each form flag is the AND of EnableReCaptcha and that form's client-side check, so
            // with EnableReCaptcha false all four are false.
            result.ReCaptchaEnabledForContactUs = this.securitySettings.EnableReCaptcha && this.securitySettings.CheckReCaptchaForContactUsOnClientSide;
            result.ReCaptchaEnabledForCreateAccount = this.securitySettings.EnableReCaptcha && this.securitySettings.CheckReCaptchaForCreateAccountOnClientSide;
            result.ReCaptchaEnabledForForgotPassword = this.securitySettings.EnableReCaptcha && this.securitySettings.CheckReCaptchaForForgotPasswordOnClientSide;
            result.ReCaptchaEnabledForShareProduct = this.securitySettings.EnableReCaptcha && this.securitySettings.CheckReCaptchaForShareProductOnClientSide;

            result.AdvancedSpireCmsFeatures = this.widgetSettings.AdvancedSpireCmsFeatures;

            result.PreviewLoginEnabled = this.securitySettings.EnablePreviewLogin;

            result.UseAdyenDropIn = this.paymentSettings.UseAdyenDropIn();
            result.UsePaystandDropIn = this.paymentSettings.UsePaystandDropIn();
            // Maintenance mode comes from the site context's website DTO, not from a settings
            // group.
            result.MaintenanceModeEnabled = SiteContext.Current.WebsiteDto.MaintenanceMode;

            result.EnableTokenAuthentication = this.securitySettings.EnableTokenAuthentication;
            result.IncludeRealTimeInventoryAndPricingForSeo = this.seoSettings.IncludeRealTimeInventoryAndPricingForSeo;

            result.ProductImageSearchAPIKey = this.websiteSettings.ProductImageSearchAPIKey;
            result.UseSpreedlyDropIn = this.paymentSettings.UseSpreedlyDropIn();

            // Same exact-name rule as above; PaystandTestMode is the negation of the live value,
            // so when Paystand_Live falls back to false, test mode is reported true.
            if (this.paymentSettings.Gateway == "Paystand")
            {
                result.PaystandPublishableKey = systemSettingProvider.GetValue("Paystand_PublishableKey", string.Empty);
                result.PaystandTestMode = !systemSettingProvider.GetValue("Paystand_Live", false);
            }

            result.EnableCdnPrefix = this.performanceSettings.EnableCdnForUserFiles;
            result.CdnPrefix = this.performanceSettings.CdnPrefix;


            // Only null counts as missing here, so an empty string for any credential still
            // passes.
            var isOptiAISettingsApiEnabled = this.optiAISettings.AppKey != null && this.optiAISettings.AppSecret != null && this.optiAISettings.Url!=null;
            // Example: ContentPagesMetadataGeneration on with AppSecret null gives false.
            result.ContentPagesMetadataGeneration = this.optiAISystemSettings.ContentPagesMetadataGeneration && isOptiAISettingsApiEnabled;
            result.AllowSocialPostGeneration = this.optiAISystemSettings.SocialPostGeneration  && isOptiAISettingsApiEnabled;
            result.EnableProductStructuredData = this.seoSettings.EnableProductStructuredData;
            result.EnableBreadcrumbStructuredData = this.seoSettings.EnableBreadcrumbStructuredData;
            result.EnableSitelinksSearchBoxStructuredData = this.seoSettings.EnableSitelinksSearchBoxStructuredData;
            result.EnableOrganizationStructuredData = this.seoSettings.EnableOrganizationStructuredData;

            // No branch in this method returns early or builds an error result.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
