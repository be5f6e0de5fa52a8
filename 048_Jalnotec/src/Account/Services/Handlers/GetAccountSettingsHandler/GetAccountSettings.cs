/*
 * Collects storefront account options into one settings result. Sign-up, guest checkout,
 * newsletter, shipping and customer-selection flags come from injected settings objects. Password
 * rules come partly from the authentication service and partly from security settings, and the
 * sign-in retention choice is split into two booleans. Nothing is read from the unit of work or
 * the parameter, and every call continues the chain.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountSettingsHandler
{
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.SystemSetting.Groups.Shipping;
    using Jalnotec.Customers.SystemSettings;

    [DependencyName(nameof(GetAccountSettings))]
    public sealed class GetAccountSettings : HandlerBase<GetSettingsParameter, GetAccountSettingsResult>
    {
        private readonly IAuthenticationService authenticationService;
        private readonly StorefrontUserPermissionsSettings storefrontUserPermissionsSettings;
        private readonly CheckoutSettings checkoutSettings;
        private readonly SiteConfigurationsGeneralSettings siteConfigurationsGeneralSettings;
        private readonly AddressRequirementsSettings addressRequirementsSettings;
        private readonly StorefrontSecuritySettings storefrontSecuritySettings;
        private readonly ShippingGeneralSettings shippingGeneralSettings;

        /// <summary>
        /// Each dependency is only read inside Execute; nothing here caches a copy of a setting.
        /// </summary>
        public GetAccountSettings(IAuthenticationService authenticationService, StorefrontUserPermissionsSettings storefrontUserPermissionsSettings, CheckoutSettings checkoutSettings, SiteConfigurationsGeneralSettings siteConfigurationsGeneralSettings, AddressRequirementsSettings addressRequirementsSettings, StorefrontSecuritySettings storefrontSecuritySettings, ShippingGeneralSettings shippingGeneralSettings)
        {
            this.authenticationService = authenticationService;
            this.storefrontUserPermissionsSettings = storefrontUserPermissionsSettings;
            this.checkoutSettings = checkoutSettings;
            this.siteConfigurationsGeneralSettings = siteConfigurationsGeneralSettings;
            this.addressRequirementsSettings = addressRequirementsSettings;
            this.storefrontSecuritySettings = storefrontSecuritySettings;
            this.shippingGeneralSettings = shippingGeneralSettings;
        }

        public override int Order => 500;

        public override GetAccountSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetAccountSettingsResult result)
        {
            // These are straight copies: each result flag takes the matching setting unchanged.
            result.AllowCreateAccount = storefrontUserPermissionsSettings.AllowCreateAccount;
            result.AllowGuestCheckout = checkoutSettings.AllowGuestCheckout;
            result.AllowSubscribeToNewsLetter = siteConfigurationsGeneralSettings.AllowSubscribeToNewsletter;
            result.AllowEmptyShipping = shippingGeneralSettings.AllowEmptyShipping;
            result.RequireSelectCustomerOnSignIn = addressRequirementsSettings.RequireSelectCustomerOnSignIn;
            // These five minimums come from the authentication service through method calls, not
            // from the security settings below.
            result.PasswordMinimumLength = authenticationService.MinRequiredPasswordLength();
            result.MinRequiredNonAlphanumericCharacters = authenticationService.MinRequiredNonAlphanumericCharacters();
            result.MinRequiredDigits = authenticationService.MinRequiredDigits();
            result.MinRequiredLowercase = authenticationService.MinRequiredLowercaseCharacters();
            result.MinRequiredUppercase = authenticationService.MinRequiredUppercaseCharacters();
            // The security settings supply a second set of password rules. Both sets are copied as
            // they are and nothing here reconciles them, so PasswordMinimumLength and
            // PasswordMinimumRequiredLength can hold different values.
            result.PasswordMinimumRequiredLength = storefrontSecuritySettings.PasswordMinimumRequiredLength;
            result.PasswordRequiresSpecialCharacter = storefrontSecuritySettings.PasswordRequiresSpecialCharacter;
            result.PasswordRequiresUppercase = storefrontSecuritySettings.PasswordRequiresUppercase;
            result.PasswordRequiresLowercase = storefrontSecuritySettings.PasswordRequiresLowercase;
            result.PasswordRequiresDigit = storefrontSecuritySettings.PasswordRequiresDigit;
            // Both flags come from one string using exact, case-sensitive comparison. "RememberMe"
            // sets only RememberMe and "KeepMeSignedIn" sets only KeepMeSignedIn. Any other value,
            // including "rememberme" or null, leaves both false, so at most one of them is true.
            result.RememberMe = storefrontSecuritySettings.UserRetentionStrategy == "RememberMe";
            result.KeepMeSignedIn = storefrontSecuritySettings.UserRetentionStrategy == "KeepMeSignedIn";
            // DaysToRetainUser is copied whichever retention choice, if any, is active.
            result.DaysToRetainUser = storefrontSecuritySettings.DaysToRetainUser;
            result.UseEmailAsUserName = storefrontSecuritySettings.UseEmailAsUserName;
            result.EnableWarehousePickup = shippingGeneralSettings.EnableWarehousePickup;
            result.LogOutUserAfterPasswordChange = storefrontSecuritySettings.LogOutUserAfterPasswordChange;
            // No step here can fail, so the chain always continues with the filled result.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
