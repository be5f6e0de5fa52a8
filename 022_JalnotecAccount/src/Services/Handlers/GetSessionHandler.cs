/*
 * Fills the session result for the current request. Language, currency, device type, persona and
 * sign-in state are set on every call. User details follow only when someone is signed in or
 * remembered, and a remembered profile is used ahead of the signed-in one. A user not allowed on
 * the current website is signed out and reported as unauthenticated. Otherwise the handler works
 * out the landing page and whether the change-customer link shows. For users who are not merely
 * remembered it adds email, roles, default-customer state and whether sign-in should redirect to
 * customer selection, reading account settings through another handler. Every path ends by calling
 * the next handler.
 */
namespace Jalnotec.Account.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services.Handlers.Helpers;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetSessionHandler")]
    public class GetSessionHandler : HandlerBase<GetSessionParameter, GetSessionResult>
    {
        protected readonly IAccountHelper AccountHelper;

        protected readonly IAuthenticationService AuthenticationService;

        protected readonly IHandlerFactory HandlerFactory;

        protected readonly ITranslationLocalizer TranslationLocalizer;

        protected readonly IUserProfileUtilities UserProfileUtilities;

        public GetSessionHandler(
            IAuthenticationService authenticationService,
            ITranslationLocalizer translationLocalizer,
            IAccountHelper accountHelper,
            IHandlerFactory handlerFactory,
            IUserProfileUtilities userProfileUtilities)
        {
            this.AuthenticationService = authenticationService;
            this.TranslationLocalizer = translationLocalizer;
            this.AccountHelper = accountHelper;
            this.HandlerFactory = handlerFactory;
            this.UserProfileUtilities = userProfileUtilities;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetSessionResult Execute(IUnitOfWork unitOfWork, GetSessionParameter parameter, GetSessionResult result)
        {
            var siteContext = SiteContext.Current;

            result.GetLanguageResult = new GetLanguageResult { LanguageDto = siteContext.LanguageDto };
            result.GetCurrencyResult = new GetCurrencyResult { CurrencyDto = siteContext.CurrencyDto };
            result.DeviceType = SiteContext.Current.DeviceType;
            result.PersonaDto = SiteContext.Current.PersonaDto;
            result.IsAuthenticated = this.AuthenticationService.IsAuthenticated();
            var isRememberedUser = SiteContext.Current.RememberedUserProfile != null;
            // Anonymous visitors get only the site-wide fields set above.
            if (!result.IsAuthenticated && !isRememberedUser)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // When both a remembered and a signed-in profile exist, the remembered one wins.
            var userProfile = isRememberedUser ? siteContext.RememberedUserProfile : siteContext.UserProfile;

            result.RememberMe = isRememberedUser;
            var website = siteContext.WebsiteDto;
            // A profile barred from this website is signed out here, but RememberMe keeps the
            // value set just above.
            if (!this.UserProfileUtilities.IsAllowedForWebsite(userProfile, website))
            {
                this.AuthenticationService.SignOut();
                result.IsAuthenticated = false;
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.IsSalesPerson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(userProfile.Id) != null;
            result.UserName = userProfile.UserName;
            // Guests get the translated "Guest" label. If both names are blank the user name is
            // used. Otherwise first and last name are joined with a space, so first name "Ann"
            // with a blank last name gives "Ann ".
            result.UserLabel = userProfile.IsGuest ? this.TranslationLocalizer.TranslateLabel("Guest") : (userProfile.FirstName.IsBlank() && userProfile.LastName.IsBlank() ? userProfile.UserName : (userProfile.FirstName + " " + userProfile.LastName));

            var billTo = siteContext.BillTo;

            result.CustomLandingPage = this.GetCustomLandingPage(billTo);
            var shipTo = siteContext.ShipTo;
            // The link shows when there is more than one choice at either level; for example one
            // bill-to with three ship-tos shows it.
            var billToNumber = unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableBillTos(website, userProfile.Id).Count();
            var shipToNumber = unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableShipTos(billTo, userProfile.Id, website.Id).Count();
            result.DisplayChangeCustomerLink = billToNumber > 1 || shipToNumber > 1;

            // A remembered user is not fully signed in, so email, roles and the sign-in redirect
            // flag are left at their defaults.
            if (!isRememberedUser)
            {
                result.Email = userProfile.Email;
                result.HasRfqUpdates = userProfile.HasRfqUpdates;
                result.DashboardIsHomepage = userProfile.DashboardIsHomepage;
                result.UserRoles = string.Join(", ", this.AccountHelper.GetRoles(userProfile));

                var hasDefaultCustomerSet = false;
                if (userProfile.DefaultCustomer != null)
                {
                    // Picks the bill-to that pairs with the default customer. That is its parent
                    // when it has one; otherwise it is its own ID only if it is a ship-to, and
                    // null if not.
                    var customerIdToBeSaved = userProfile.DefaultCustomer.ParentId ?? (userProfile.DefaultCustomer.IsShipTo ? userProfile.DefaultCustomerId : null);
                    // The default counts as in effect only when the site context already holds
                    // that ship-to together with the matching bill-to.
                    hasDefaultCustomerSet = userProfile.DefaultCustomerId.HasValue && siteContext.ShipTo?.Id == userProfile.DefaultCustomerId && customerIdToBeSaved.HasValue && siteContext.BillTo?.Id == customerIdToBeSaved;
                    result.HasDefaultCustomer = userProfile.DefaultCustomer.IsActive;
                }

                var accountSettings = this.HandlerFactory.GetHandler<IHandler<GetSettingsParameter, GetAccountSettingsResult>>().Execute(unitOfWork, new GetSettingsParameter(), new GetAccountSettingsResult());

                // Redirects only when there is a real choice to make, and then only if settings
                // force selection or the saved default is not already in effect.
                result.RedirectToChangeCustomerPageOnSignIn = result.DisplayChangeCustomerLink && (accountSettings.RequireSelectCustomerOnSignIn || !hasDefaultCustomerSet);
            }

            result.GetBillToResult.BillTo = billTo;
            result.GetShipToResult.BillTo = billTo;
            result.GetShipToResult.ShipTo = shipTo;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns null when there is no bill-to and empty when it has no landing page. Otherwise
        /// it returns the page as stored, or prefixed with the microsite; microsite "/shop" and
        /// page "/home" give "/shop/home".
        /// </summary>
        public string GetCustomLandingPage(Customer billTo)
        {
            if (billTo == null)
            {
                return null;
            }

            if (billTo.CustomLandingPage.IsBlank())
            {
                return string.Empty;
            }

            var microSite = SiteContext.Current.Microsite;
            if (microSite.IsBlank())
            {
                return billTo.CustomLandingPage;
            }

            return "/" + microSite.TrimStart('/') + "/" + billTo.CustomLandingPage.TrimStart('/');
        }
    }
}
