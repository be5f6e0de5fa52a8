/*
 * Collects account-related storefront settings into a GetAccountSettingsResult: account creation,
 * guest checkout, newsletter subscription, customer selection on sign-in, and rules for passwords
 * and sign-in retention. Password requirements come from two sources, the authentication service's
 * minimum counts and the storefront security settings' flags and length, and both are copied side
 * by side without being combined. Nothing is read from the unit of work; each value comes from a
 * dependency supplied to the constructor, and the filled result is handed to the next handler.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Customers.SystemSettings;
using Jalnotec.Account.SystemSettings;

namespace Jalnotec.Account.Services.Handlers
{
	[DependencyName("GetAccountSettingsHandler")]
	public class GetAccountSettingsHandler : HandlerBase<GetSettingsParameter, GetAccountSettingsResult>
	{
		/// <summary>
		/// Source of the numeric password minimums, read through method calls on every Execute.
		/// </summary>
		protected readonly IAuthenticationService AuthenticationService;
		protected readonly StorefrontUserPermissionsSettings StorefrontUserPermissionsSettings;
		protected readonly CheckoutSettings CheckoutSettings;
		protected readonly SiteConfigurationsGeneralSettings SiteConfigurationsGeneralSettings;
		protected readonly AddressRequirementsSettings AddressRequirementsSettings;
		/// <summary>
		/// Supplies the password flags, minimum length, remember-me and retention values, which sit
		/// beside the authentication service's values and are not checked against them.
		/// </summary>
		protected readonly StorefrontSecuritySettings StorefrontSecuritySettings;

		/// <summary>
		/// The six dependencies are stored as given and read only in Execute.
		/// </summary>
		public GetAccountSettingsHandler(
			IAuthenticationService authenticationService,
			StorefrontUserPermissionsSettings storefrontUserPermissionsSettings,
			CheckoutSettings checkoutSettings,
			SiteConfigurationsGeneralSettings siteConfigurationsGeneralSettings,
			AddressRequirementsSettings addressRequirementsSettings,
			StorefrontSecuritySettings storefrontSecuritySettings)
		{
			this.AuthenticationService = authenticationService;
			this.StorefrontUserPermissionsSettings = storefrontUserPermissionsSettings;
			this.CheckoutSettings = checkoutSettings;
			this.SiteConfigurationsGeneralSettings = siteConfigurationsGeneralSettings;
			this.AddressRequirementsSettings = addressRequirementsSettings;
			this.StorefrontSecuritySettings = storefrontSecuritySettings;
		}

		public override int Order
		{
			get
			{
				return 500;
			}
		}

		/// <summary>
		/// Only assignments: nothing here fails or returns early, so the next handler runs with
		/// every field set.
		/// </summary>
		public override GetAccountSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetAccountSettingsResult result)
		{
			result.AllowCreateAccount = this.StorefrontUserPermissionsSettings.AllowCreateAccount;
			result.AllowGuestCheckout = this.CheckoutSettings.AllowGuestCheckout;
			result.AllowSubscribeToNewsLetter = this.SiteConfigurationsGeneralSettings.AllowSubscribeToNewsletter;
			result.RequireSelectCustomerOnSignIn = this.AddressRequirementsSettings.RequireSelectCustomerOnSignIn;
			// PasswordMinimumLength comes from the authentication service, while
			// PasswordMinimumRequiredLength further down comes from the security settings; both
			// reach the caller.
			result.PasswordMinimumLength = this.AuthenticationService.MinRequiredPasswordLength();
			result.MinRequiredNonAlphanumericCharacters = this.AuthenticationService.MinRequiredNonAlphanumericCharacters();
			result.MinRequiredDigits = this.AuthenticationService.MinRequiredDigits();
			result.MinRequiredLowercase = this.AuthenticationService.MinRequiredLowercaseCharacters();
			result.MinRequiredUppercase = this.AuthenticationService.MinRequiredUppercaseCharacters();
			result.PasswordMinimumRequiredLength = this.StorefrontSecuritySettings.PasswordMinimumRequiredLength;
			result.PasswordRequiresSpecialCharacter = this.StorefrontSecuritySettings.PasswordRequiresSpecialCharacter;
			result.PasswordRequiresUppercase = this.StorefrontSecuritySettings.PasswordRequiresUppercase;
			result.PasswordRequiresLowercase = this.StorefrontSecuritySettings.PasswordRequiresLowercase;
			result.PasswordRequiresDigit = this.StorefrontSecuritySettings.PasswordRequiresDigit;
			result.RememberMe = this.StorefrontSecuritySettings.RememberMe;
			result.DaysToRetainUser = this.StorefrontSecuritySettings.DaysToRetainUser;
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
