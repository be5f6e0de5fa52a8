/*
 * Loads the profile for the sign-in user name and rejects the sign-in when it is missing,
 * deactivated, requires a password change, is locked out, or is not allowed on the current
 * website. The checks run in that order, and the first failure ends the chain with its own SubCode
 * and message. On success the profile is stored on result.UserProfile, which
 * SetUserAsAuthenticated later reads, and control passes on.
 */
using System;
using Jalnotec.Account.Services.Handlers.AddSessionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Account.SystemSettings;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.AddSessionHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<AddSessionParameter, AddSessionResult>
    {
        /// <summary>
        /// All three dependencies are Lazy, so each is resolved only when a check reaches it; an
        /// unknown user never touches the authentication service or the profile utilities.
        /// </summary>
        private readonly Lazy<IAuthenticationService> authenticationService;
        private readonly Lazy<IUserProfileUtilities> userProfileUtilities;
        private readonly Lazy<StorefrontSecuritySettings> storefrontSecuritySettings;

        public ValidateContext(Lazy<IAuthenticationService> authenticationService, Lazy<IUserProfileUtilities> userProfileUtilities, Lazy<StorefrontSecuritySettings> storefrontSecuritySettings)
        {
            this.authenticationService = authenticationService;
            this.userProfileUtilities = userProfileUtilities;
            this.storefrontSecuritySettings = storefrontSecuritySettings;
        }

        public override int Order => 500;

        public override AddSessionResult Execute(IUnitOfWork unitOfWork, AddSessionParameter parameter, AddSessionResult result)
        {
            var userProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(parameter.UserName);
            if (userProfile == null)
            {
                // An unknown user gets the same message text that ValidateAuthentication shows for
                // a wrong password, though the SubCode here is InvalidUserNameOrPassword rather
                // than UserPasswordDoesNotMatch.
                return this.CreateErrorServiceResult<AddSessionResult>(result, SubCode.InvalidUserNameOrPassword, this.storefrontSecuritySettings.Value.UseEmailAsUserName ? MessageProvider.Current.SignInInfo_EmailPassword_Combination : MessageProvider.Current.SignInInfo_UserNamePassword_Combination);
            }

            if (userProfile.IsDeactivated)
            {
                return this.CreateErrorServiceResult<AddSessionResult>(result, SubCode.UserIsDeactivated, MessageProvider.Current.SignInInfo_User_IsDeactivated);
            }

            // Because order decides, a profile that is both deactivated and flagged for a password
            // change reports UserIsDeactivated.
            if (userProfile.IsPasswordChangeRequired)
            {
                return this.CreateErrorServiceResult<AddSessionResult>(result, SubCode.PasswordChangeRequired, MessageProvider.Current.SignInInfo_UserNamePassword_ChangeRequired);
            }

            // The lock-out query uses the stored profile's UserName, not the raw value from the
            // parameter.
            if (this.authenticationService.Value.IsLockedOut(userProfile.UserName))
            {
                return this.CreateErrorServiceResult<AddSessionResult>(result, SubCode.UserAccountIsLockedOut, MessageProvider.Current.SignInInfo_UserLockedOut);
            }

            // The website comes from SiteContext.Current, so the same profile can pass on one site
            // and fail on another.
            if (!this.userProfileUtilities.Value.IsAllowedForWebsite(userProfile, SiteContext.Current.WebsiteDto))
            {
                return this.CreateErrorServiceResult<AddSessionResult>(result, SubCode.UserNotAllowedForWebsite, MessageProvider.Current.SignInInfo_UserNotAllowedForWebsite);
            }

            result.UserProfile = userProfile;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
