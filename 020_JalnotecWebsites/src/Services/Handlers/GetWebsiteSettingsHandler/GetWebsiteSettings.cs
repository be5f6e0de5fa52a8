/*
 * Gathers the storefront-facing website settings into one result: payment gateway choices and
 * keys, Google analytics and maps values, page title rules, reCAPTCHA switches, SEO structured
 * data flags, CDN values and AI content features. Settings groups and a system setting provider
 * are injected and read in Execute, which also uses the current request host and the current
 * website row. Most values are copied straight across. The exceptions are gateway-specific keys,
 * analytics gated by domain, reCAPTCHA combined with a master switch, the parsed CMS type and AI
 * features gated by configuration.
 */
using System;
using System.Linq;
using Jalnotec.Account.SystemSettings;
using Jalnotec.Common.Extensions;
using Jalnotec.ContentLibrary.SystemSettings;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.WebFramework.SystemSettings;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services.Handlers.GetWebsiteSettingsHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Websites.Services.Parameters;

    [DependencyName("GetWebsiteSettings")]
    public sealed class GetWebsiteSettings : HandlerBase<GetSettingsParameter, GetWebsiteSettingsResult>
    {
        private readonly StorefrontApiSettings storefrontApiSettings;
        /// <summary>
        /// websiteSettings and siteConfigurationsGeneralSettings share a type, and Execute reads
        /// each one for different result fields.
        /// </summary>
        private readonly SiteConfigurationsGeneralSettings websiteSettings;
        private readonly PaymentSettings paymentSettings;
        private readonly SiteConfigurationsGeneralSettings siteConfigurationsGeneralSettings;
        private readonly WidgetsSettings widgetSettings;
        private readonly AnalyticsSettings analyticsSettings;
        private readonly PageTitleSettings pageTitleSettings;
        private readonly SecuritySettings securitySettings;
        private readonly IPaymentGatewayFactory paymentGatewayFactory;
        /// <summary>
        /// Reads gateway-specific keys by name, each with a default supplied by the caller.
        /// </summary>
        private readonly Core.Interfaces.Plugins.SystemSetting.ISystemSettingProvider systemSettingProvider;
        private readonly SeoSettings seoSettings;
        private readonly PerformanceSettings performanceSettings;
        private readonly Core.Plugins.OptiAI.OptiAISystemSettings optiAISystemSettings;

        public override int Order => 500;

        public GetWebsiteSettings(
            SiteConfigurationsGeneralSettings websiteSettings,
            PaymentSettings paymentSettings,
            StorefrontApiSettings storefrontApiSettings,
            SiteConfigurationsGeneralSettings siteConfigurationsGeneralSettings,
            WidgetsSettings widgetSettings,
            AnalyticsSettings analyticsSettings,
            PageTitleSettings pageTitleSettings,
            SecuritySettings securitySettings,
            IPaymentGatewayFactory paymentGatewayFactory,
            Core.Interfaces.Plugins.SystemSetting.ISystemSettingProvider systemSettingProvider,
            SeoSettings seoSettings,
            PerformanceSettings performanceSettings,
            Core.Plugins.OptiAI.OptiAISystemSettings optiAISystemSettings)
        {
            this.storefrontApiSettings = storefrontApiSettings;
            this.websiteSettings = websiteSettings;
            this.paymentSettings = paymentSettings;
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
        }

        public override GetWebsiteSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetWebsiteSettingsResult result)
        {
            // With no current HTTP context, the domain is null.
            var domain = Common.HttpUtilities.HttpContextProvider.Current.HttpContext?.Request.ActualUrl().Host;
            // Analytics is on only when the request host equals, ignoring case, one of the
            // comma-separated tracked domains; entries are compared exactly as split, without
            // trimming.
            var enableGoogleAnalytics = analyticsSettings.GoogleTrackedDomains.Split(',').Any(o => o.EqualsIgnoreCase(domain));

            result.MobileAppEnabled = this.websiteSettings.EnableMobileApp;
            result.UseTokenExGateway = this.paymentSettings.UseTokenExIFrame();
            result.UseECheckTokenExGateway = this.paymentSettings.UseEcheckTokenExIFrame();
            result.TokenExTestMode = this.paymentSettings.TokenExTestMode;
            result.UsePaymetricGateway = this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Paymetric;
            result.UseSquareGateway = this.paymentSettings.UsePaymentSettingsIFrame == PaymentGatewayIFrameType.Square;
            // The gateway name is compared with == and so is case-sensitive; for any other gateway
            // the three Square fields keep whatever value the result already had.
            if (this.paymentSettings.Gateway == "Square")
            {
                result.SquareApplicationId = systemSettingProvider.GetValue("Square_ApplicationId", string.Empty);
                result.SquareLocationId = systemSettingProvider.GetValue("Square_LocationId", string.Empty);
                result.SquareLive = systemSettingProvider.GetValue("Square_Live", false);
            }

            // The factory is asked for the configured gateway by name, and its
            // RequiresAuthentication flag is copied to the result.
            var paymentGateway = paymentGatewayFactory.GetPaymentGateway(this.paymentSettings.Gateway);
            result.PaymentGatewayRequiresAuthentication = paymentGateway.RequiresAuthentication;
            result.DefaultPageSize = this.storefrontApiSettings.DefaultPageSize;
            result.EnableCookiePrivacyPolicyPopup = this.siteConfigurationsGeneralSettings.EnableCookiePrivacyPolicyPopup;
            result.EnableDynamicRecommendations = this.widgetSettings.EnableDynamicRecommendations;
            result.DisableGoogleScriptsInclusion = this.siteConfigurationsGeneralSettings.DisableGoogleScriptsInclusion;
            result.GoogleMapsApiKey = this.websiteSettings.GoogleApiKey;
            // When analytics is off for this host, the tracking type is reported as Off and the
            // account id as empty, even if an account id is configured.
            result.GoogleTrackingTypeComputed = enableGoogleAnalytics ? this.analyticsSettings.GoogleTrackingType.ToString() : GoogleTrackingTypes.Off.ToString();
            result.GoogleTrackingAccountId = enableGoogleAnalytics ? this.analyticsSettings.GoogleTrackingAccountId : string.Empty;
            // CmsType is stored as a string on the Website row; if it parses as neither a CmsType
            // name nor a number, result.CmsType keeps its previous value.
            if (Enum.TryParse(unitOfWork.GetRepository<Website>().Get(SiteContext.Current.WebsiteDto.Id).CmsType, out CmsType siteContextCmsType))
                result.CmsType = siteContextCmsType;
            result.IncludeSiteNameInPageTitle = this.pageTitleSettings.IncludeSiteName;
            result.PageTitleDelimiter = this.pageTitleSettings.Delimiter;
            result.SiteNameAfterTitle = this.pageTitleSettings.SiteNameAfterTitle;
            result.ReCaptchaSiteKey = this.securitySettings.ReCaptchaSiteKey;
            // Each reCAPTCHA form flag needs both the master EnableReCaptcha switch and that
            // form's client-side check; with the master switch off, all four are false.
            result.ReCaptchaEnabledForContactUs = this.securitySettings.EnableReCaptcha && this.securitySettings.CheckReCaptchaForContactUsOnClientSide;
            result.ReCaptchaEnabledForCreateAccount = this.securitySettings.EnableReCaptcha && this.securitySettings.CheckReCaptchaForCreateAccountOnClientSide;
            result.ReCaptchaEnabledForForgotPassword = this.securitySettings.EnableReCaptcha && this.securitySettings.CheckReCaptchaForForgotPasswordOnClientSide;
            result.ReCaptchaEnabledForShareProduct = this.securitySettings.EnableReCaptcha && this.securitySettings.CheckReCaptchaForShareProductOnClientSide;
            result.AdvancedSpireCmsFeatures = this.widgetSettings.AdvancedSpireCmsFeatures;
            result.PreviewLoginEnabled = this.securitySettings.EnablePreviewLogin;
            result.UseAdyenDropIn = this.paymentSettings.UseAdyenDropIn();
            result.UsePaystandDropIn = this.paymentSettings.UsePaystandDropIn();
            // Maintenance mode comes from the site context's website DTO rather than from the
            // settings groups.
            result.MaintenanceModeEnabled = SiteContext.Current.WebsiteDto.MaintenanceMode;
            result.EnableTokenAuthentication = this.securitySettings.EnableTokenAuthentication;
            result.IncludeRealTimeInventoryAndPricingForSeo = this.seoSettings.IncludeRealTimeInventoryAndPricingForSeo;
            result.ProductImageSearchAPIKey = this.websiteSettings.ProductImageSearchAPIKey;
            result.UseSpreedlyDropIn = this.paymentSettings.UseSpreedlyDropIn();
            // As with Square, Paystand keys are read only for that exact gateway name.
            if (this.paymentSettings.Gateway == "Paystand")
            {
                result.PaystandPublishableKey = systemSettingProvider.GetValue("Paystand_PublishableKey", string.Empty);
                // Test mode is the inverse of Paystand_Live; with false passed as the default,
                // test mode reads true unless the live setting is on.
                result.PaystandTestMode = !systemSettingProvider.GetValue("Paystand_Live", false);
            }

            result.EnableCdnPrefix = performanceSettings.EnableCdnForUserFiles;
            result.CdnPrefix = performanceSettings.CdnPrefix;

            // The AI settings object is created here rather than injected; it counts as configured
            // when AppKey, AppSecret and Url are all non-null, so empty strings still pass.
            var optiAISettings = new Core.Plugins.OptiAI.OptiAISettings();
            var isConfigured = optiAISettings.AppKey != null && optiAISettings.AppSecret != null && optiAISettings.Url != null;
            // Each AI generation feature needs both its system setting and that configuration; for
            // example, with the setting on but AppKey null, ContentPagesMetadataGeneration is
            // false.
            result.ContentPagesMetadataGeneration = optiAISystemSettings.ContentPagesMetadataGeneration && isConfigured;
            result.AllowSocialPostGeneration = optiAISystemSettings.SocialPostGeneration && isConfigured;

            result.EnableProductStructuredData = seoSettings.EnableProductStructuredData;
            result.EnableBreadcrumbStructuredData = seoSettings.EnableBreadcrumbStructuredData;
            result.EnableSitelinksSearchBoxStructuredData = seoSettings.EnableSitelinksSearchBoxStructuredData;
            result.EnableOrganizationStructuredData = seoSettings.EnableOrganizationStructuredData;

            // This method never creates an error result; the filled result always goes on to the
            // next handler.
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
