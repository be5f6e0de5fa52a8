/*
 * Checks and adjusts the site context for a freshly signed-in user as part of the AddSession
 * chain. It requires a bill-to, and it also requires a ship-to unless new ship-to addresses may be
 * created. It then resets persona, pick-up warehouse and fulfillment method, switches currency to
 * the customer's when allowed, and records or clears the remembered user. The overridden
 * CreateErrorServiceResult signs the user out, so each error returned here also ends the sign-in.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.SystemSettings;
using Jalnotec.Core.Context;
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Handlers.AddSessionHandler
{
    [DependencyName("SetSiteContext")]
    public sealed class SetSiteContext : HandlerBase<AddSessionParameter, AddSessionResult>
    {
        private readonly ISiteContextService siteContextService;

        private readonly Lazy<IAuthenticationService> authenticationService;
        private readonly Lazy<StorefrontSecuritySettings> storefrontSecuritySettings;
        private readonly Lazy<StorefrontUserPermissionsSettings> storefrontUserPermissionsSettings;
        private readonly Lazy<ICurrencyUtilities> currencyUtilities;

        public SetSiteContext(ISiteContextServiceFactory siteContextServiceFactory, Lazy<IAuthenticationService> authenticationService, Lazy<StorefrontSecuritySettings> storefrontSecuritySettings, Lazy<StorefrontUserPermissionsSettings> storefrontUserPermissionsSettings, Lazy<ICurrencyUtilities> currencyUtilities)
        {
            this.authenticationService = authenticationService;
            this.storefrontSecuritySettings = storefrontSecuritySettings;
            this.storefrontUserPermissionsSettings = storefrontUserPermissionsSettings;
            this.currencyUtilities = currencyUtilities;
            // Only the service obtained from the factory at construction is kept; the factory
            // itself is not stored.
            this.siteContextService = siteContextServiceFactory.GetSiteContextService();
        }

        public override int Order => 700;

        public override AddSessionResult Execute(IUnitOfWork unitOfWork, AddSessionParameter parameter, AddSessionResult result)
        {
            if (SiteContext.Current.BillTo == null)
            {
                // With no bill-to, the message depends on the user. No salespersons gives
                // Customer_BillToNotFound; a user with salespersons gets the sales-rep message,
                // with a separate text when the website is restricted.
                if (!SiteContext.Current.UserProfileDto.Salespersons.Any())
                    return this.CreateErrorServiceResult(result, SubCode.DataNotFound, MessageProvider.Current.Customer_BillToNotFound);

                return !SiteContext.Current.WebsiteDto.IsRestricted ? this.CreateErrorServiceResult(result, SubCode.DataNotFound, MessageProvider.Current.Customer_SalesRepCustomersNotFound) : this.CreateErrorServiceResult(result, SubCode.DataNotFound, MessageProvider.Current.Customer_SalesRepCustomersNotFoundForRestrictedWebsite);
            }

            // A missing ship-to is an error only when the settings forbid creating new ship-to
            // addresses.
            if (!this.storefrontUserPermissionsSettings.Value.AllowCreateNewShipToAddress && SiteContext.Current.ShipTo == null) return this.CreateErrorServiceResult(result, SubCode.ShipToNotFound, MessageProvider.Current.Contact_Customer_Support);

            var currencyDto = SiteContext.Current.CurrencyDto;
            // The ship-to currency takes precedence; the bill-to currency is used when there is no
            // ship-to or the ship-to has no currency.
            var currency = SiteContext.Current.ShipTo?.Currency ?? SiteContext.Current.BillTo.Currency;

            this.siteContextService.SetPersona(null, true);

            this.siteContextService.SetPickUpWarehouse(null);

            this.siteContextService.SetFulfillmentMethod(null);

            // The currency changes only when the customer has one, it differs from the current
            // context currency, and it is assigned to the current website.
            if (currency != null && currency.Id != currencyDto.Id && this.currencyUtilities.Value.IsCurrencyAssignedToWebsite(currency, SiteContext.Current.WebsiteDto))
                this.siteContextService.SetCurrency(currency.Id);

            // Remembering the user needs both the user's RememberMe choice and the RememberMe
            // retention strategy; otherwise the remembered user is set to null with 30 days.
            if (parameter.RememberMe && this.storefrontSecuritySettings.Value.UserRetentionStrategy == "RememberMe")
                this.siteContextService.SetRememberedUserProfile(new SetRememberedUserProfileParameter(parameter.UserName, this.storefrontSecuritySettings.Value.DaysToRetainUser));
            else
                this.siteContextService.SetRememberedUserProfile(new SetRememberedUserProfileParameter(null, 30));

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Each error from this handler, including the bill-to and ship-to checks, signs the user
        /// out before the error result is built.
        /// </summary>
        protected override T CreateErrorServiceResult<T>(T result, SubCode subCode, string message = null)
        {
            this.authenticationService.Value.SignOut();
            return base.CreateErrorServiceResult(result, subCode, message);
        }
    }
}
