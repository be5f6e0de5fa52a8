/*
 * Handles a session-update request by picking one action from the parameter: sending a
 * password-reset or activation email, changing a password with the current password or a reset
 * token, or updating the session's language, currency, bill-to and ship-to. Execute tests these in
 * a fixed order. The email and password branches return directly and never call the next handler.
 * The session path writes changes through SiteContextService, reads them back from
 * SiteContext.Current, and always ends by passing the result to NextHandler. A currency change
 * reprices the current cart, and a bill-to or ship-to change updates the cart and resets the
 * persona.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Web;
using Jalnotec.Account.Emails;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Routing;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;

using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Account.Services.Handlers
{ 
    /// <summary>
    /// Registered under its own class name and built on HandlerBase with the update-session
    /// parameter and result types, so Execute receives and returns an UpdateSessionResult.
    /// </summary>
    [DependencyName("UpdateSessionHandler")]
    public class UpdateSessionHandler : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
    {
        protected readonly IAuthenticationService AuthenticationService;

        /// <summary>
        /// Lazy, so the cart service is resolved only when Value is first read, which in this class
        /// happens only after a bill-to or ship-to change.
        /// </summary>
        protected readonly Lazy<ICartService> CartService;

        /// <summary>
        /// Resolved on first Value read, which happens only when the requested bill-to or ship-to
        /// differs from the current one.
        /// </summary>
        protected readonly Lazy<ICustomerService> CustomerService;

        protected readonly IEmailService EmailService;

        protected readonly ISiteContextService SiteContextService;

        protected readonly ICartOrderProvider CartOrderProvider;

        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;

        protected readonly IUserProfileUtilities UserProfileUtilities;

        protected readonly IUnitOfWork UnitOfWork;

        protected readonly IUrlProvider UrlProvider;

        protected readonly IPasswordResetEmail PasswordResetEmail;

        protected readonly IAccountActivationEmail AccountActivationEmail;

        /// <summary>
        /// Resolved only when a cart's currency has to change and the cart must be repriced.
        /// </summary>
        protected readonly Lazy<IPricingPipeline> PricingPipeline;

        protected readonly IWebsiteUtilities WebsiteUtilities;

        protected readonly ICookieManager CookieManager;

        public UpdateSessionHandler(
          IAuthenticationService authenticationService,
          Lazy<ICustomerService> customerService,
          Lazy<ICartService> cartService,
          IEmailService emailService,
          ISiteContextServiceFactory siteContextServiceFactory,
          ICartOrderProviderFactory cartOrderProviderFactory,
          ICustomerOrderUtilities customerOrderUtilities,
          IUserProfileUtilities userProfileUtilities,
          IUnitOfWorkFactory unitOfWorkFactory,
          IUrlProvider urlProvider,
          IPasswordResetEmail passwordResetEmail,
          IAccountActivationEmail accountActivationEmail,
          Lazy<IPricingPipeline> pricingPipeline,
          IWebsiteUtilities websiteUtilities
        )
        {
            this.CustomerOrderUtilities = customerOrderUtilities;
            // The cart order provider, site context service and unit of work come from their
            // factories once, at construction, and are reused for every call on this instance.
            this.CartOrderProvider = cartOrderProviderFactory.GetCartOrderProvider();
            this.AuthenticationService = authenticationService;
            this.CustomerService = customerService;
            this.CartService = cartService;
            this.EmailService = emailService;
            this.SiteContextService = siteContextServiceFactory.GetSiteContextService();
            this.UserProfileUtilities = userProfileUtilities;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.UrlProvider = urlProvider;
            this.PasswordResetEmail = passwordResetEmail;
            this.AccountActivationEmail = accountActivationEmail;
            this.PricingPipeline = pricingPipeline;
            this.WebsiteUtilities = websiteUtilities;
            // The cookie manager is not a constructor argument; it is taken from the global
            // DependencyLocator when the handler is built.
            this.CookieManager = DependencyLocator.Current.GetInstance<ICookieManager>();
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override UpdateSessionResult Execute(
          IUnitOfWork unitOfWork,
          UpdateSessionParameter parameter,
          UpdateSessionResult result)
        {
            // Branch order decides the action. Reset or activation flags win over any password
            // fields. A request with Password, ResetToken and NewPassword all set goes to
            // ChangePassword and never to the token path. Each of these three branches returns
            // without running the session logic below or the next handler.
            if (parameter.ResetPassword || parameter.ActivateAccount)
                return this.SendPasswordResetOrActivationEmail(unitOfWork, parameter, result);
            if (!parameter.Password.IsBlank() && !parameter.NewPassword.IsBlank())
                return this.ChangePassword(unitOfWork, parameter, result);
            if (!parameter.ResetToken.IsBlank() && !parameter.NewPassword.IsBlank())
                return this.ChangePasswordWithToken(unitOfWork, parameter, result);
            if (!parameter.LanguageId.IsBlank())
            {
                // The string id is converted with ToGuid and matched against the cached language
                // list by Id. An id that matches nothing stops the request with ParameterInvalid
                // before any session value is changed.
                LanguageDto languageDto = unitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedLanguages().FirstOrDefault((o => ((BaseEntityDto)o).Id == parameter.LanguageId.ToGuid()));
                if (languageDto == null)
                    return this.CreateErrorServiceResult(result, SubCode.ParameterInvalid, string.Format(MessageProvider.Current.Not_Found, "Language"));
                this.SiteContextService.SetLanguage(new Guid?(((BaseEntityDto)languageDto).Id));
            }
            if (!parameter.CurrencyId.IsBlank())
            {
                // If the currency is not found, the request fails here, but a language set just
                // above has already been applied and stays in effect.
                Currency currency = unitOfWork.GetRepository<Currency>().Get(parameter.CurrencyId);
                if (currency == null)
                    return this.CreateErrorServiceResult(result, SubCode.ParameterInvalid, string.Format(MessageProvider.Current.Not_Found, "Currency"));
                this.SiteContextService.SetCurrency(new Guid?(((EntityBase)currency).Id));
                // There may be no cart, in which case only the session currency changes.
                CustomerOrder cartOrder = this.CartOrderProvider.GetCartOrder();
                if (cartOrder != null)
                {
                    Guid? currencyId = cartOrder.CurrencyId;
                    Guid id = ((EntityBase)currency).Id;
                    // The cart is switched only when its currency is unset or differs. For
                    // example, a cart already in currency A with a request for A is left alone,
                    // while a cart with no currency or in currency B is moved to A.
                    if (!currencyId.HasValue || currencyId.HasValue && currencyId.GetValueOrDefault() != id)
                    {
                        this.CustomerOrderUtilities.SetCurrency(cartOrder, currency);
                        // These flags are set before pricing so that the forced recalculation also
                        // redoes promotions, shipping and tax in the new currency.
                        cartOrder.RecalculatePromotions = true;
                        cartOrder.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
                        cartOrder.RecalculateTax = true;
                        this.PricingPipeline.Value.GetCartPricing(new GetCartPricingParameter(cartOrder)
                        {
                            ForceRecalculation = true
                        });
                    }
                }
            }
            // Anonymous sessions stop here. A fresh result holding only the language and currency
            // codes replaces the incoming result and is passed on, so any profile, bill-to or
            // ship-to fields in the request are ignored.
            UserProfile userProfile = SiteContext.Current.UserProfile;
            if (userProfile == null)
            {
                UpdateSessionResult updateSessionResult = new UpdateSessionResult()
                {
                    LanguageCode = SiteContext.Current.LanguageDto?.LanguageCode,
                    CurrencyCode = SiteContext.Current.CurrencyDto?.CurrencyCode
                };
                return base.NextHandler.Execute(unitOfWork, parameter, updateSessionResult);
            }
            // This flag can only be cleared here, never set: a value of true or no value leaves
            // the profile unchanged.
            if (parameter.HasRfqUpdates.HasValue && !parameter.HasRfqUpdates.Value)
                userProfile.HasRfqUpdates = false;
            if (parameter.DashboardIsHomepage.HasValue)
                userProfile.DashboardIsHomepage = parameter.DashboardIsHomepage.Value;
            // Needs IsDefaultCustomer plus both ids, yet only the ship-to id is stored. For
            // example, BillToId B and ShipToId S store S as the default customer.
            if (parameter.IsDefaultCustomer && parameter.BillToId.HasValue && parameter.ShipToId.HasValue)
                userProfile.DefaultCustomerId = new Guid?(parameter.ShipToId.Value);
            // Becomes true when the bill-to or ship-to actually changes. It drives the cookie
            // removal, the cart update and the persona reset below.
            bool flag = false;
            // Skipped when the requested bill-to is already current, so sending the same id again
            // triggers no lookup and no cart update.
            if (parameter.BillToId.HasValue && (SiteContext.Current.BillTo == null || parameter.BillToId.Value != ((EntityBase)SiteContext.Current.BillTo).Id))
            {
                ICustomerService customerService = this.CustomerService.Value;
                GetBillToParameter billToParameter = new GetBillToParameter();
                billToParameter.BillToId = new Guid?(parameter.BillToId.Value);
                GetBillToResult billToResult = customerService.GetBillTo(billToParameter);
                if (billToResult.ResultCode != ResultCode.Success)
                    return this.CreateErrorServiceResult(result, billToResult.SubCode, billToResult.Message);
                // The ship-to lookup below builds its BillToId from SiteContext.Current.BillTo, so
                // it depends on this call having taken effect there. A bill-to currency is applied
                // after any currency set from CurrencyId and replaces it.
                this.SiteContextService.SetBillTo(new Guid?(((EntityBase)billToResult.BillTo).Id));
                if (billToResult.BillTo.Currency != null)
                    this.SiteContextService.SetCurrency(new Guid?(((EntityBase)billToResult.BillTo.Currency).Id));
                flag = true;
            }
            if (parameter.ShipToId.HasValue && (SiteContext.Current.ShipTo == null || parameter.ShipToId.Value != ((EntityBase)SiteContext.Current.ShipTo).Id))
            {
                // The ship-to is always looked up under the current bill-to, which may be the one
                // just set above.
                ICustomerService customerService = this.CustomerService.Value;
                GetShipToParameter shipToParameter = new GetShipToParameter()
                {
                    BillToId = new Guid?(((EntityBase)SiteContext.Current.BillTo).Id)
                };
                shipToParameter.ShipToId = new Guid?(parameter.ShipToId.Value);
                GetShipToResult shipToResult = customerService.GetShipTo(shipToParameter);
                if (shipToResult.ResultCode != ResultCode.Success)
                    return this.CreateErrorServiceResult(result, shipToResult.SubCode, shipToResult.Message);
                this.SiteContextService.SetShipTo(new Guid?(((EntityBase)shipToResult.ShipTo).Id));
                // Applied after the bill-to currency, so a ship-to with its own currency overrides
                // the bill-to's.
                if (shipToResult.ShipTo.Currency != null)
                    this.SiteContextService.SetCurrency(new Guid?(((EntityBase)shipToResult.ShipTo.Currency).Id));
                flag = true;
            }
            if (flag)
            {
                // The cookie name is the current website id followed by a fixed suffix, so only
                // this website's cookie is removed.
                this.CookieManager.Remove(SiteContext.Current.WebsiteDto.Id.ToString() + "_CustomerOrderForApproval");
                // The cart is moved to the session's current bill-to and ship-to; ship-to is
                // passed as null when none is set.
                UpdateCartResult updateCartResult = this.CartService.Value.UpdateCart(new UpdateCartParameter()
                {
                    BillToId = new Guid?(((EntityBase)SiteContext.Current.BillTo).Id),
                    ShipToId = (SiteContext.Current.ShipTo == null ? (Guid?)null : new Guid?(((EntityBase)SiteContext.Current.ShipTo).Id))
                });
                // A failed cart update returns an error, but the bill-to, ship-to and currency
                // changes above stay applied.
                if (updateCartResult.ResultCode != ResultCode.Success)
                    return this.CreateErrorServiceResult(result, updateCartResult.SubCode, updateCartResult.Message);
                // Lets the caller learn that changing customer removed a restricted product from
                // the cart.
                result.IsRestrictedProductRemovedFromCart = updateCartResult.IsRestrictedProductRemovedFromCart;
                this.SiteContextService.SetPersona(new Guid?(), true);
            }
            // Values are read back from the site context, so the result shows both the ids changed
            // in this request and those left as they were. Ids are returned as Guid strings, or
            // null when not set.
            result.BillToId = SiteContext.Current.BillTo == null ? (string)null : new Guid?(((EntityBase)SiteContext.Current.BillTo).Id).ToString();
            result.ShipToId = SiteContext.Current.ShipTo == null ? (string)null : new Guid?(((EntityBase)SiteContext.Current.ShipTo).Id).ToString();
            result.LanguageCode = SiteContext.Current.LanguageDto.LanguageCode;
            result.CurrencyCode = SiteContext.Current.CurrencyDto.CurrencyCode;
            result.HasRfqUpdates = userProfile.HasRfqUpdates;
            result.DashboardIsHomepage = userProfile.DashboardIsHomepage;
            // The landing page is worked out by a GetSessionHandler taken from the locator, using
            // the current bill-to.
            result.CustomLandingPage = DependencyLocator.Current.GetInstance<GetSessionHandler>().GetCustomLandingPage(SiteContext.Current.BillTo);
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// An email address takes precedence over a user name and switches to the
        /// generated-password flow, whatever flag was set. With a user name, an unknown name
        /// returns the result unchanged with no error. A known name that is allowed on this website
        /// gets a reset or activation email built from the website's default-domain authority.
        /// </summary>
        protected virtual UpdateSessionResult SendPasswordResetOrActivationEmail(
          IUnitOfWork unitOfWork,
          UpdateSessionParameter parameter,
          UpdateSessionResult result)
        {
            if (!parameter.Email.IsBlank())
                return this.ResetPasswordAndSendNewPasswordToUser(unitOfWork, parameter.Email, result);
            if (!this.AuthenticationService.UserNameAlreadyExists(parameter.UserName))
                return result;
            UserProfile byUserName = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(parameter.UserName);
            if (byUserName == null)
                return this.CreateErrorServiceResult(result, SubCode.AccountSignUpError, MessageProvider.Current.Forgot_Password_Error);
            if (!this.UserProfileUtilities.IsAllowedForWebsite(byUserName, SiteContext.Current.WebsiteDto))
                return this.CreateErrorServiceResult(result, SubCode.AccountActionError, MessageProvider.Current.SignInInfo_UserNotAllowedForWebsite);
            // GetLeftPart with Authority keeps only the scheme, host and port of the generated
            // site URI and drops the path.
            string originalUrlAuthority = this.WebsiteUtilities.GenerateUriWithDefaultDomain((IWebsite)SiteContext.Current.WebsiteDto, "", "").GetLeftPart(UriPartial.Authority);
            // ResetPassword is checked first, so when both flags are set only the reset email is
            // sent.
            if (parameter.ResetPassword)
                this.PasswordResetEmail.Send(byUserName, originalUrlAuthority, new Guid?(((BaseEntityDto)SiteContext.Current.WebsiteDto).Id));
            else if (parameter.ActivateAccount)
                this.AccountActivationEmail.Send(byUserName, originalUrlAuthority, new Guid?(((BaseEntityDto)SiteContext.Current.WebsiteDto).Id));
            return result;
        }

        /// <summary>
        /// Resets the password for the single profile with this email and mails the generated
        /// password to it. The profile is also marked activated, so this path doubles as
        /// activation.
        /// </summary>
        private UpdateSessionResult ResetPasswordAndSendNewPasswordToUser(
          IUnitOfWork unitOfWork,
          string email,
          UpdateSessionResult result)
        {
            if (!this.AuthenticationService.EmailAlreadyExists(email))
                return this.CreateErrorServiceResult(result, SubCode.AccountSignUpError, MessageProvider.Current.Forgot_Password_Error);
            List<UserProfile> list = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetCollectionByEmail(email).ToList<UserProfile>();
            // Several profiles sharing one email cannot be told apart, so the reset is refused
            // with its own sub-code rather than picking one.
            if (list.Count > 1)
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetDifferentAccountsExistWithSameEmailAddress, MessageProvider.Current.Forgot_Password_NonUniqueEmail);
            UserProfile userProfile = list.FirstOrDefault<UserProfile>();
            if (userProfile == null)
                return this.CreateErrorServiceResult(result, SubCode.AccountSignUpError, MessageProvider.Current.Forgot_Password_Error);
            WebsiteDto websiteDto = SiteContext.Current.WebsiteDto;
            if (!this.UserProfileUtilities.IsAllowedForWebsite(userProfile, (IWebsite)websiteDto))
                return this.CreateErrorServiceResult(result, SubCode.AccountActionError, MessageProvider.Current.SignInInfo_UserNotAllowedForWebsite);
            // The authentication service returns the newly generated password, and null is treated
            // as failure before any profile field is touched.
            string userPassword = this.AuthenticationService.ResetPassword(userProfile.UserName);
            if (userPassword == null)
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetDifferentAccountsExistWithSameEmailAddress, MessageProvider.Current.Forgot_Password_Error);
            // Records the reset time and marks the account activated before the email is sent.
            userProfile.PasswordChangedOn = DateTimeProvider.Current.Now;
            userProfile.ActivationStatus = UserActivationStatus.Activated.ToString();
            // Fetches the email list by name, or creates it when it does not yet exist, so the
            // send below always has a list id.
            EmailList orCreateByName = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName("ForgotPassword", "Password Reset", "");
            this.SendForgotPasswordEmail(orCreateByName, email, userPassword, unitOfWork, websiteDto);
            return result;
        }

        private void SendForgotPasswordEmail(
          EmailList emailList,
          string email,
          string newPassword,
          IUnitOfWork unitOfWork,
          IWebsite currentWebsite)
        {
            // The attributes are built on an ExpandoObject and passed as the email model;
            // WebsiteUrl uses the Path part, so it keeps the URI path, unlike the authority-only
            // link used for reset emails.
            dynamic emailAttributes = new ExpandoObject();
            emailAttributes.Email = email;
            emailAttributes.NewPassword = newPassword;
            emailAttributes.WebsiteUrl = this.WebsiteUtilities.GenerateUriWithDefaultDomain(currentWebsite, "", "").GetLeftPart(UriPartial.Path);
            this.EmailService.SendEmailList(((EntityBase)emailList).Id, email, (object)emailAttributes, (object)null, unitOfWork);
        }

        protected virtual UpdateSessionResult ChangePassword(
          IUnitOfWork unitOfWork,
          UpdateSessionParameter parameter,
          UpdateSessionResult result)
        {
            // The user name falls back to the signed-in user; with neither, the request fails as
            // user not found.
            if (parameter.UserName.IsBlank() && SiteContext.Current.UserProfile == null)
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetUserNotFound, MessageProvider.Current.User_Not_Found);
            if (parameter.UserName.IsBlank())
                parameter.UserName = SiteContext.Current.UserProfile.UserName;
            // The current password is verified before the new one is checked, so a wrong current
            // password is reported even when the new one is also invalid.
            if (!this.AuthenticationService.ValidateUser(parameter.UserName, parameter.Password))
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetCurrentPasswordInvalid, MessageProvider.Current.ChangePasswordInfo_CurrentPassword_Invalid);
            if (!this.AuthenticationService.IsValidPassword(parameter.NewPassword))
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetInvalidPassword, MessageProvider.Current.ChangePasswordInfo_Password_Not_Meet_Requirements);
            // Reusing the current password as the new one is rejected with the
            // new-password-required message.
            if (parameter.NewPassword.IsBlank() || parameter.Password == parameter.NewPassword)
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetCurrentPasswordInvalid, MessageProvider.Current.ChangePasswordInfo_NewPassword_Required);
            if (!this.AuthenticationService.ChangePassword(parameter.UserName, parameter.Password, parameter.NewPassword))
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetUnableToChangePassword, MessageProvider.Current.ChangePasswordInfo_Unable_To_Change_Password);
            // The profile is loaded by user name after the authentication service has accepted the
            // change, then stamped with the change time and cleared of the forced-change
            // requirement.
            UserProfile byNaturalKey = ((IRepository<UserProfile>)unitOfWork.GetTypedRepository<IUserProfileRepository>()).GetByNaturalKey(parameter.UserName);
            if (byNaturalKey == null)
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetUserNotFound, MessageProvider.Current.User_Not_Found);
            byNaturalKey.PasswordChangedOn = DateTimeProvider.Current.Now;
            byNaturalKey.IsPasswordChangeRequired = false;
            return result;
        }

        /// <summary>
        /// The reset token replaces the current password as proof of identity. From Execute this
        /// path is reached only when Password is blank, so the equality check below compares the
        /// new password against an empty value.
        /// </summary>
        protected virtual UpdateSessionResult ChangePasswordWithToken(
            IUnitOfWork unitOfWork,
            UpdateSessionParameter parameter,
            UpdateSessionResult result)
        {
            if (parameter.UserName.IsBlank() && SiteContext.Current.UserProfile == null)
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetUserNotFound, MessageProvider.Current.User_Not_Found);
            if (parameter.UserName.IsBlank())
                parameter.UserName = SiteContext.Current.UserProfile.UserName;
            if (!this.AuthenticationService.IsValidPassword(parameter.NewPassword))
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetInvalidPassword, MessageProvider.Current.ChangePasswordInfo_Password_Not_Meet_Requirements);
            if (parameter.NewPassword.IsBlank() || parameter.Password == parameter.NewPassword)
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetCurrentPasswordInvalid, MessageProvider.Current.ChangePasswordInfo_NewPassword_Required);
            // The token, user name and new password are checked together by the authentication
            // service, and any rejection maps to the unable-to-change error.
            if (!this.AuthenticationService.ResetPasswordForUser(parameter.UserName, parameter.NewPassword, parameter.ResetToken))
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetUnableToChangePassword, MessageProvider.Current.ChangePasswordInfo_Unable_To_Change_Password);
            UserProfile byNaturalKey = ((IRepository<UserProfile>)unitOfWork.GetTypedRepository<IUserProfileRepository>()).GetByNaturalKey(parameter.UserName);
            if (byNaturalKey == null)
                return this.CreateErrorServiceResult(result, SubCode.AccountPasswordResetUserNotFound, MessageProvider.Current.User_Not_Found);
            // A successful token reset also unlocks the user and marks the account activated, so
            // the same flow serves activation links.
            this.AuthenticationService.UnlockUser(parameter.UserName);
            byNaturalKey.PasswordChangedOn = DateTimeProvider.Current.Now;
            byNaturalKey.IsPasswordChangeRequired = false;
            byNaturalKey.ActivationStatus = UserActivationStatus.Activated.ToString();
            return result;
        }
    }
}
