/*
 * Groups the security settings: CORS origins, storefront access, sign-in and timeout rules,
 * allowed image hosts, reCaptcha switches and identity-token flags. Most properties just return
 * GetValue. StorefrontAccess instead routes its stored value through AlternateValueIfBlocked. That
 * method reads a cached set of blocked countries from the database, geocodes the caller's IP
 * address and raises access to SignInRequiredToBrowse when that country is blocked. Each read of
 * StorefrontAccess can therefore touch the cache manager, the current HTTP request and a geocoder.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.GeocoderProvider;
    using Jalnotec.Data.Entities;
    using Jalnotec.Common.HttpUtilities;

    [SettingsGroup(PrimaryGroupName = "SystemSettings", Label = "Security", Description = "", SortOrder = 4)]
    public class SecuritySettings : BaseSettingsGroup
    {
        /// <summary>
        /// The regex only checks for an http or https scheme followed by at least one character, so
        /// the value is not checked beyond that.
        /// </summary>
        [SettingsField(DisplayName = "CORS Origin", Description = "The origins that will be used for the Access-Control-Allow-Origin header. Must be of the form https://site.com.", ControlType = SystemSettingControlType.MultipleValue, RegexValidation = "^https?://.+")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string CorsOrigin => GetValue(string.Empty);

        /// <summary>
        /// This is marked Obsolete but still exposed as a setting. Its fallback is
        /// HttpsMode.Always.
        /// </summary>
        [Obsolete("HTTPS functionality is controlled by the hosting provider, not the application.")]
        [SettingsField(DisplayName = "Https Mode", Description = "Determines if all requests are redirected to https or redirected to http.", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        [PossibleValuesForEnum(typeof(HttpsMode))]
        public virtual HttpsMode HttpsMode => GetValue(HttpsMode.Always);

        /// <summary>
        /// The stored value, falling back to NoSignInRequired, is adjusted per request. A visitor
        /// from a blocked country sees SignInRequiredToBrowse even though the stored value is more
        /// open.
        /// </summary>
        [SettingsField(DisplayName = "Website Access", Description = "Determines what guests will be able to access before being prompted to sign in.", IsGlobal = false)]
        [PossibleValuesForEnum(typeof(StorefrontAccess))]
        public virtual StorefrontAccess StorefrontAccess => AlternateValueIfBlocked(GetValue(StorefrontAccess.NoSignInRequired), StorefrontAccess.SignInRequiredToBrowse);

        [SettingsField(DisplayName = "Restrict Users to Assigned Websites", Description = "If Yes, website users are unable to sign into websites that they are not assigned to.")]
        public virtual bool RestrictUsersToAssignedWebsites => GetValue(true);

        [SettingsField(DisplayName = "Assign A/C User Role with SSO", Description = "Set this to No if you plan on using SSO for the Admin Console and you do not wish to automatically assign any permissions.  Note that new A/C users will require an existing user to set their roles up manually.")]
        public virtual bool AssignAcUserRoleForSso => GetValue(true);

        [SettingsField(DisplayName = "Site Timeout Minutes", Description = "Enter the number of minutes of user inactivity after which they are signed out and must sign back in. (Requires website restart). This setting may have implications to your business’s PCI compliance (PCI DSS v4 section 8.2.8) – please make a compliance determination before changing.")]
        public virtual int SiteTimeoutMinutes => GetValue(15);

        [SettingsField(DisplayName = "Allowed 360 Image Hosts", Description = "These hosts will be whitelisted for rendering 360 images on the Storefront. These should be entered as subdomain.example.com or example.com. The latter will whitelist any URL from example.com. These hosts are assumed to use either the HTTP or HTTPS protocol.", IsGlobal = true, ControlType = SystemSettingControlType.MultipleValue, RegexValidation = @"^(?:[a-zA-Z0-9][a-zA-Z0-9-_]*\.)+[a-zA-Z0-9]+$")]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        public virtual string Allowed360ImageHosts => GetValue("sirv.com,adhq.com");

        [SettingsField(DisplayName = "Enable ReCaptcha", Description = "When set to YES, requires users who are not signed in to validate authenticity using reCaptcha on any pages that can generate emails.", IsGlobal = false)]
        public virtual bool EnableReCaptcha => GetValue(false);

        /// <summary>
        /// The site key, the secret key and the client-side "Protect" flags below each depend on
        /// EnableReCaptcha being "true".
        /// </summary>
        [SettingsField(DisplayName = "ReCaptcha Site Key", Description = "", IsEncrypted = true, IsGlobal = false)]
        [SettingsFieldDependency(typeof(SecuritySettings), nameof(EnableReCaptcha), "true")]
        public virtual string ReCaptchaSiteKey => GetValue(string.Empty);

        [SettingsField(DisplayName = "ReCaptcha Secret Key", Description = "", IsEncrypted = true, IsGlobal = false)]
        [SettingsFieldDependency(typeof(SecuritySettings), nameof(EnableReCaptcha), "true")]
        public virtual string ReCaptchaSecretKey => GetValue(string.Empty);

        [SettingsField(DisplayName = "Protect Contact Us", Description = "", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SecuritySettings), nameof(EnableReCaptcha), "true")]
        public virtual bool CheckReCaptchaForContactUsOnClientSide => GetValue(false);

        /// <summary>
        /// Each server-side flag depends on its own client-side flag rather than on
        /// EnableReCaptcha. This builds a two-level chain: master switch, then client side, then
        /// server side.
        /// </summary>
        [SettingsField(DisplayName = "Also Protect on Server Side", Description = "", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SecuritySettings), nameof(CheckReCaptchaForContactUsOnClientSide), "true")]
        public virtual bool CheckReCaptchaForContactUsOnServerSide => GetValue(false);

        [SettingsField(DisplayName = "Protect Share Product", Description = "", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SecuritySettings), nameof(EnableReCaptcha), "true")]
        public virtual bool CheckReCaptchaForShareProductOnClientSide => GetValue(false);

        [SettingsField(DisplayName = "Also Protect on Server Side", Description = "", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SecuritySettings), nameof(CheckReCaptchaForShareProductOnClientSide), "true")]
        public virtual bool CheckReCaptchaForShareProductOnServerSide => GetValue(false);

        [SettingsField(DisplayName = "Protect Create Account", Description = "", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SecuritySettings), nameof(EnableReCaptcha), "true")]
        public virtual bool CheckReCaptchaForCreateAccountOnClientSide => GetValue(false);

        [SettingsField(DisplayName = "Also Protect on Server Side", Description = "", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SecuritySettings), nameof(CheckReCaptchaForCreateAccountOnClientSide), "true")]
        public virtual bool CheckReCaptchaForCreateAccountOnServerSide => GetValue(false);

        [SettingsField(DisplayName = "Protect Forgot Password", Description = "", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SecuritySettings), nameof(EnableReCaptcha), "true")]
        public virtual bool CheckReCaptchaForForgotPasswordOnClientSide => GetValue(false);

        [SettingsField(DisplayName = "Also Protect on Server Side", Description = "", IsGlobal = false)]
        [SettingsFieldDependency(typeof(SecuritySettings), nameof(CheckReCaptchaForForgotPasswordOnClientSide), "true")]
        public virtual bool CheckReCaptchaForForgotPasswordOnServerSide => GetValue(false);

        [SettingsField(DisplayName = "Enable Preview Login", Description ="If yes, a generic login page will be enabled to prevent unwanted traffic from accessing the live site. This uses storefront authentication to validate users and assigns cookies for continued access to the website. Users logging in through this page does not grant them access to the live storefront.", IsGlobal = false)]
        public virtual bool EnablePreviewLogin => GetValue(false);

        [SettingsField(DisplayName = "Expose IdentityServer Discovery Endpoints", Description = "Enabling this setting will expose the discovery endpoints for IdentityServer", IsGlobal = true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool ExposeIdentityServerDiscoveryEndpoints => GetValue(false);

        /// <summary>
        /// The role list is an empty array, unlike the named roles on other fields.
        /// </summary>
        [SettingsField(DisplayName = "Enable Token Authentication", Description ="Enabling this setting will use the token endpoint to get tokens from IdentityServer", IsGlobal = true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { })]
        public virtual bool EnableTokenAuthentication => GetValue(false);

        /// <summary>
        /// Returns whenBlocked when the caller's country is in the blocked set; otherwise it
        /// returns value unchanged. Every failure or missing piece (no blocked countries, no
        /// request, no IP, geocoder error, empty country) falls back to value.
        /// </summary>
        private static StorefrontAccess AlternateValueIfBlocked(StorefrontAccess value, StorefrontAccess whenBlocked)
        {
            // If the stored value already equals the blocked outcome, no change can happen. The
            // cache, database and geocoder are then skipped entirely.
            if (value == whenBlocked)
            {
                return value;
            }

            var dependencyLocator = DependencyLocator.Current;
            // The blocked set is cached under "Restricted Countries" for one minute, so country
            // changes in the database take up to that long to apply. Only the set is cached; the
            // geocoding below runs on every call.
            var restrictedCountries = dependencyLocator.GetInstance<ICacheManager>().Get<HashSet<string>>(
                "Restricted Countries",
                () =>
                {
                    // The request's own unit of work: it stays open, as the request's entities are
                    // tracked by it (closing it detached them in the middle of the request).
                    var unitOfWork = dependencyLocator.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
                    // Only countries flagged BlockAnonymousTraffic are kept, by abbreviation.
                    // OrdinalIgnoreCase lets a geocoded "fr" match a stored "FR".
                    return new HashSet<string>(
                        unitOfWork.GetRepository<Country>().GetTableAsNoTracking().Where(c => c.BlockAnonymousTraffic).Select(c => c.Abbreviation),
                        StringComparer.OrdinalIgnoreCase);
                },
                TimeSpan.FromMinutes(1));

            // With no blocked countries, the method returns before reading the request or calling
            // the geocoder.
            if (restrictedCountries.Count == 0)
            {
                return value;
            }

            string countryAbbreviation;
            try
            {
                var ipAddress = HttpContextProvider.Current.HttpContext?.Request?.ClientIp("X-Forwarded-For", true) ?? "0.0.0.0";
                if (ipAddress == "0.0.0.0")
                {
                    return value;
                }

                // The geocoder provider is fetched by name from the factory. A null geocode result
                // leaves countryAbbreviation null, which the check below handles.
                countryAbbreviation = dependencyLocator.GetInstance<IGeocoderProviderFactory>().GetGeocoderProvider("FreeGeoip").Geocode(ipAddress)?.CountryAbbreviation;
            }
            catch (Exception)
            {
                return value;
            }

            if (string.IsNullOrWhiteSpace(countryAbbreviation))
            {
                return value;
            }

            // Worked example: stored NoSignInRequired, blocked set {"FR"}, geocoded "fr". Contains
            // matches because of the case-insensitive comparer, so the method returns
            // SignInRequiredToBrowse.
            return restrictedCountries.Contains(countryAbbreviation) ? whenBlocked : value;
        }

        /// <summary>
        /// Joins an exception's message with each inner exception's message down the chain. An
        /// outer "A" with an inner "B" gives "A", two newlines, then "Inner Exception: B".
        /// </summary>
        private static string GetFullErrorMessage(Exception ex)
        {
            var msg = ex.Message;

            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
                msg += "\n\nInner Exception: " + ex.Message;
            }

            return msg;
        }
    }
}
