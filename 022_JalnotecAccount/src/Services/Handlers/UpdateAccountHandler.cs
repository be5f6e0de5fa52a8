/*
 * Updates a user account. It loads the account through the get-account handler, then checks that
 * the caller is that user or holds a role allowed to update users. Next it applies the email and
 * subscription changes, first and last name, and the default customer. Role, approval state and
 * approver come last. Each step can return an error result, which stops the update before the next
 * handler runs. The authentication and email services are held lazily and are created only when a
 * step first uses them.
 */
namespace Jalnotec.Account.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services.Handlers.Helpers;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Common;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("UpdateAccountHandler")]
    public class UpdateAccountHandler : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        /// <summary>
        /// Lazy&lt;T&gt; creates the service on first access to Value, so a request that fails
        /// early never builds it.
        /// </summary>
        protected readonly Lazy<IAuthenticationService> AuthenticationService;

        protected readonly Lazy<IEmailService> EmailService;

        protected readonly IHandlerFactory HandlerFactory;

        protected readonly IAccountHelper AccountHelper;

        public UpdateAccountHandler(Lazy<IAuthenticationService> authenticationService, Lazy<IEmailService> emailService, IHandlerFactory handlerFactory, IAccountHelper accountHelper)
        {
            this.AuthenticationService = authenticationService;
            this.EmailService = emailService;
            this.HandlerFactory = handlerFactory;
            this.AccountHelper = accountHelper;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            // A failed lookup passes its sub code and message through unchanged.
            result.GetAccountResult = this.HandlerFactory.GetHandler<IHandler<GetAccountParameter, GetAccountResult>>().Execute(unitOfWork, new GetAccountParameter { Id = parameter.Id }, new GetAccountResult());
            if (result.GetAccountResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, result.GetAccountResult.SubCode, result.GetAccountResult.Message);
            }

            var userProfile = result.GetAccountResult.UserProfile;

            // The same self-or-role rule as the view check, but using RolesThatCanUpdateUsers.
            if (SiteContext.Current.UserProfile.Id != userProfile.Id)
            {
                var hasAccess = this.AccountHelper.RolesThatCanUpdateUsers.Any(role => SiteContext.Current.IsUserInRole(role));
                if (!hasAccess)
                {
                    return this.CreateErrorServiceResult(result, SubCode.AccessDenied, MessageProvider.Current.Forbidden);
                }
            }

            // The email step runs first, so an invalid or duplicate address returns before names,
            // default customer or role are touched.
            result = (UpdateAccountResult)this.SetEmailAndIsSubscribed(unitOfWork, userProfile, parameter, result);
            if (result.ResultCode != ResultCode.Success)
            {
                return result;
            }

            // Null means leave unchanged; an empty string would overwrite the name.
            userProfile.FirstName = parameter.FirstName ?? userProfile.FirstName;
            userProfile.LastName = parameter.LastName ?? userProfile.LastName;
            // The flag lets a caller clear the default by sending a null ID; without the flag the
            // ID is ignored.
            if (parameter.SetDefaultCustomer)
            {
                userProfile.DefaultCustomerId = parameter.DefaultCustomerId;
            }

            result = (UpdateAccountResult)this.SetIsApprovedApproverRole(unitOfWork, userProfile, parameter, result);
            if (result.ResultCode != ResultCode.Success)
            {
                return result;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns early when nothing changes: approver unchanged or not needed, role blank or the
        /// same, and approval blank or matching. For example, a user resending their own role with
        /// no approver and no IsApproved skips the role check. Any real change needs an update
        /// role, even for the user's own account.
        /// </summary>
        protected virtual ResultBase SetIsApprovedApproverRole(IUnitOfWork unitOfWork, UserProfile userProfile, AccountParameterBase parameter, ResultBase result)
        {
            var oldRoleName = this.AccountHelper.GetRoleName(userProfile);

            var current = (UpdateAccountResult)result;

            // A blank role keeps the current role for deciding whether an approver is required.
            var roleName = parameter.Role.IsBlank() ? oldRoleName : parameter.Role;

            var roleRequiresApprover = this.AccountHelper.RolesThatRequireApprover.Any(x => x.EqualsIgnoreCase(roleName));

            if ((parameter.Approver.IsBlank() && !roleRequiresApprover) || (userProfile.ApproverUserProfile != null && parameter.Approver.EqualsIgnoreCase(userProfile.ApproverUserProfile.UserName)))
            {
                if (parameter.Role.IsBlank() || parameter.Role.EqualsIgnoreCase(oldRoleName))
                {
                    // Approved means not locked out, so IsApproved true with IsLockedOut false is
                    // no change.
                    if (!parameter.IsApproved.HasValue || parameter.IsApproved.Value.Equals(!current.GetAccountResult.IsLockedOut))
                    {
                        return result;
                    }
                }
            }

            var hasAccess = this.AccountHelper.RolesThatCanUpdateUsers.Any(role => SiteContext.Current.IsUserInRole(role));
            if (!hasAccess)
            {
                return this.CreateErrorServiceResult(result, SubCode.AccessDenied, MessageProvider.Current.Forbidden);
            }

            if (parameter.IsApproved.HasValue)
            {
                // Equal values signal a mismatch: IsApproved false on an account that is not
                // locked out locks and deactivates it.
                if (current.GetAccountResult.IsLockedOut == parameter.IsApproved.Value)
                {
                    current.GetAccountResult.IsLockedOut = !parameter.IsApproved.Value;
                    current.GetAccountResult.UserProfile.IsDeactivated = !parameter.IsApproved.Value;
                }
            }

            if (roleRequiresApprover)
            {
                if (parameter.Approver.IsBlank())
                {
                    return this.CreateErrorServiceResult(result, SubCode.ApproverRoleRequired, MessageProvider.Current.User_Admin_Approver_Role_Required);
                }

                // The approver is looked up only when it differs from the current one, ignoring
                // case.
                if (!parameter.Approver.IsBlank() && (userProfile.ApproverUserProfile == null || !parameter.Approver.EqualsIgnoreCase(userProfile.ApproverUserProfile.UserName)))
                {
                    var approverUserProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(parameter.Approver);
                    if (approverUserProfile == null)
                    {
                        return this.CreateErrorServiceResult(result, SubCode.RelatedEntityNotFound, string.Format(MessageProvider.Current.Not_Found, "Approver"));
                    }

                    // The approver must hold at least one role from RolesThatCanBeApprovers.
                    if (!this.AccountHelper.GetRoles(approverUserProfile).Any(role => this.AccountHelper.RolesThatCanBeApprovers.Contains(role)))
                    {
                        return this.CreateErrorServiceResult(result, SubCode.ApproverRoleRequired, MessageProvider.Current.User_Admin_Approver_Role_Required);
                    }

                    userProfile.ApproverUserProfile = approverUserProfile;
                }
            }

            // The role is set only after every approver check has passed.
            this.AccountHelper.SetRole(parameter.Role, userProfile);

            return result;
        }
        
        /// <summary>
        /// Subscription status is read for the old address before any change. On an email change
        /// the new address is validated and the old one is unsubscribed from all lists. The auth
        /// provider is then updated, and the new address is subscribed if it was subscribed before
        /// and no preference was sent, or if subscription was asked for. Without an email change,
        /// only IsSubscribed can toggle the subscription.
        /// </summary>
        protected virtual ResultBase SetEmailAndIsSubscribed(IUnitOfWork unitOfWork, UserProfile userProfile, AccountParameterBase parameter, ResultBase result)
        {
            var isEmailSubscribed = this.EmailService.Value.IsEmailSubscribedToList("SubscriptionEmail", userProfile.Email, unitOfWork);
            if (parameter.Email != null && userProfile.Email != parameter.Email)
            {
                result = this.ValidateEmail(unitOfWork, parameter.Email, result);
                if (result.ResultCode != ResultCode.Success)
                {
                    return result;
                }

                if (isEmailSubscribed)
                {
                    this.EmailService.Value.UnsubscribeEmailFromAllLists(userProfile.Email, unitOfWork);
                }

                userProfile.Email = parameter.Email;

                // A non-blank message means the provider rejected the update; by then the
                // profile's email is already set in memory.
                var errorMessage = this.AuthenticationService.Value.UpdateUser(userProfile.UserName, parameter.Email);
                if (!errorMessage.IsBlank())
                {
                    return this.CreateErrorServiceResult(result, SubCode.ProviderException, errorMessage);
                }

                if ((isEmailSubscribed && !parameter.IsSubscribed.HasValue) || (parameter.IsSubscribed.HasValue && parameter.IsSubscribed.Value))
                {
                    this.EmailService.Value.SubscribeEmailToList("SubscriptionEmail", userProfile.Email, unitOfWork);
                }
            }
            else if (parameter.IsSubscribed.HasValue)
            {
                if (!isEmailSubscribed)
                {
                    if (parameter.IsSubscribed.Value)
                    {
                        this.EmailService.Value.SubscribeEmailToList("SubscriptionEmail", userProfile.Email, unitOfWork);
                    }
                }

                if (isEmailSubscribed)
                {
                    if (!parameter.IsSubscribed.Value)
                    {
                        this.EmailService.Value.UnsubscribeEmailFromAllLists(userProfile.Email, unitOfWork);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Format is checked first. Uniqueness is checked only when the provider requires unique
        /// emails, and on success the result comes back unchanged.
        /// </summary>
        protected virtual ResultBase ValidateEmail(IUnitOfWork unitOfWork, string email, ResultBase result)
        {
            if (!RegularExpressionLibrary.IsValidEmail(email))
            {
                return this.CreateErrorServiceResult(result, SubCode.ProviderException, MessageProvider.Current.UpdateAccountInfo_EmailAddress_ValidEmail);
            }

            if (this.AuthenticationService.Value.RequiresUniqueEmail())
            {
                if (unitOfWork.GetTypedRepository<IUserProfileRepository>().GetTable().Any(o => o.Email.Equals(email)))
                {
                    return this.CreateErrorServiceResult(result, SubCode.DuplicateValue, MessageProvider.Current.CreateNewAccountInfo_EmailAddress_AlreadyExists);
                }
            }

            return result;
        }
    }
}
