/*
 * Applies an account edit to the UserProfile already loaded on result.GetAccountResult, through
 * three handlers that work on that one profile. The first copies names and default customer,
 * fulfillment method and warehouse, and fails with NotFound for an unknown customer or warehouse
 * id. The second moves or toggles the address's subscription to the "SubscriptionEmail" list while
 * the profile still holds the old email. The third changes the email. When emails serve as user
 * names it also renames the sign-in, sends a change notice and re-signs the current user. An error
 * stops the chain, so the handlers after it do not run.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountHandler
{
    using System;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName("UpdateAccount")]
    public sealed class UpdateAccount : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            // A null FirstName or LastName keeps the stored value, so a partial update leaves the
            // other fields intact.
            var userProfile = result.GetAccountResult.UserProfile;
            userProfile.FirstName = parameter.FirstName ?? userProfile.FirstName;
            userProfile.LastName = parameter.LastName ?? userProfile.LastName;

            // The flag lets a null DefaultCustomerId mean "clear"; without the flag the default
            // customer is left alone. For example, flag true and a null id clears it, while flag
            // true and an unknown id fails with NotFound.
            if (parameter.SetDefaultCustomer)
            {
                var defaultCustomer = parameter.DefaultCustomerId != null ? unitOfWork.GetRepository<Customer>().Get(parameter.DefaultCustomerId.Value) : null;
                if (parameter.DefaultCustomerId.HasValue && defaultCustomer == null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Default Customer"));
                }

                // Both the navigation and the id are set, so the two agree.
                userProfile.DefaultCustomer = defaultCustomer;

                userProfile.DefaultCustomerId = parameter.DefaultCustomerId;
            }

            userProfile.DefaultFulfillmentMethod = parameter.DefaultFulfillmentMethod ?? userProfile.DefaultFulfillmentMethod;

            // Unlike the other fields, the warehouse id is always copied, so a null clears it. A
            // non-null id must exist.
            userProfile.DefaultWarehouseId = parameter.DefaultWarehouseId;

            if (parameter.DefaultWarehouseId.HasValue)
            {
                var defaultWarehouse = unitOfWork.GetRepository<Warehouse>().Get(parameter.DefaultWarehouseId.Value);

                if (defaultWarehouse == null)
                {
                    return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Default Warehouse"));
                }

                userProfile.DefaultWarehouse = defaultWarehouse;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("UpdateSubscription")]
    public sealed class UpdateSubscription : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        private readonly Lazy<IEmailService> _emailService;

        public UpdateSubscription(Lazy<IEmailService> emailService)
        {
            this._emailService = emailService;
        }

        public override int Order
        {
            get
            {
                return 850;
            }
        }

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            var userProfile = result.GetAccountResult.UserProfile;
            // Nothing to do when the email is absent or unchanged and no subscription preference
            // was sent.
            if ((parameter.Email == null || parameter.Email == userProfile.Email) && parameter.IsSubscribed == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Checked against the stored address, which UpdateEmail, at Order 900, has not yet
            // replaced.
            var isEmailSubscribed = this._emailService.Value.IsEmailSubscribedToList("SubscriptionEmail", userProfile.Email, unitOfWork);

            // On an email change, the old address leaves all lists if it was subscribed. The new
            // address joins when the preference is true, or when no preference was given and the
            // old address was subscribed. For example: subscribed, new email and IsSubscribed null
            // moves the subscription over; IsSubscribed false leaves both addresses unsubscribed.
            if (parameter.Email != null && userProfile.Email != parameter.Email)
            {
                if (isEmailSubscribed)
                {
                    this._emailService.Value.UnsubscribeEmailFromAllLists(userProfile.Email, unitOfWork);
                }

                if ((isEmailSubscribed && parameter.IsSubscribed == null) || parameter.IsSubscribed != null && parameter.IsSubscribed.Value)
                {
                    this._emailService.Value.SubscribeEmailToList("SubscriptionEmail", parameter.Email, unitOfWork);
                }
            }
            else if (parameter.IsSubscribed != null)
            {
                // With the same address, a call is made only when the explicit preference differs
                // from the current state.
                if (!isEmailSubscribed && parameter.IsSubscribed.Value)
                {
                    this._emailService.Value.SubscribeEmailToList("SubscriptionEmail", userProfile.Email, unitOfWork);
                }

                if (isEmailSubscribed && !parameter.IsSubscribed.Value)
                {
                    this._emailService.Value.UnsubscribeEmailFromAllLists(userProfile.Email, unitOfWork);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("UpdateEmail")]
    public sealed class UpdateEmail : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        private readonly Lazy<Jalnotec.Account.SystemSettings.StorefrontSecuritySettings> _storeFrontSecuritySettings;

        private readonly Lazy<IAuthenticationService> _authenticationService;

        private readonly Lazy<Jalnotec.Account.Emails.IUserNameChangedEmail> _userNameChangedEmail;

        public UpdateEmail(
            Lazy<IAuthenticationService> authenticationService,
            Lazy<Jalnotec.Account.SystemSettings.StorefrontSecuritySettings> storeFrontSecuritySettings,
            Lazy<Jalnotec.Account.Emails.IUserNameChangedEmail> userNameChangedEmail)
        {
            this._authenticationService = authenticationService;
            this._storeFrontSecuritySettings = storeFrontSecuritySettings;
            this._userNameChangedEmail = userNameChangedEmail;
        }

        public override int Order
        {
            get
            {
                return 900;
            }
        }

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            var userProfile = result.GetAccountResult.UserProfile;
            // No rename and no notice for an absent or unchanged address.
            if (parameter.Email == null || parameter.Email == userProfile.Email)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The sign-in is renamed before the profile is touched.
            if (this._storeFrontSecuritySettings.Value.UseEmailAsUserName)
            {
                var oldUserName = userProfile.UserName;
                // A non-blank return is an error message, reported as a duplicate entry; the profile
                // then keeps the sign-in's name.
                var email = this._authenticationService.Value.UpdateUser(oldUserName, parameter.Email, parameter.Email);

                if (!email.IsBlank())
                {
                    return this.CreateErrorServiceResult(result, SubCode.DuplicateEntry, email);
                }

                userProfile.UserName = parameter.Email;

                // The notice goes out once the rename has succeeded, carrying both the old and new
                // address and the site root taken from the current request.
                this._userNameChangedEmail.Value.Send(userProfile, userProfile.Email, parameter.Email, HttpContextProvider.Current.HttpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority), SiteContext.Current.WebsiteDto.Id);

                // The session is re-issued under the new name only when the edited profile is the
                // signed-in user; editing someone else leaves the current session alone.
                if (SiteContext.Current.UserProfileDto.Id == userProfile.Id)
                {
                    this._authenticationService.Value.SetUserAsAuthenticated(parameter.Email);
                }
            }

            // The email changes whether or not it also serves as the user name.
            userProfile.Email = parameter.Email;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
