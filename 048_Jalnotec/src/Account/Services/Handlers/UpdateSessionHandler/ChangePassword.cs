/*
 * Changes the signed-in user's password when the request carries both the current and the new
 * password. The checks run in a fixed order: a user name is present, the current password is
 * correct, the new password meets the rules, and the new password differs from the current one.
 * Only then does the authentication service make the change, and only after that is the profile
 * stamped with the change time and its required-change flag cleared. Depending on
 * StorefrontSecuritySettings, the session is then removed. Any failure returns an error and stops
 * the chain.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateSessionHandler
{
    using System;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Account.SystemSettings;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("ChangePassword")]
    public sealed class ChangePassword : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
    {
        private readonly Lazy<IAuthenticationService> authenticationService;
        private readonly Lazy<StorefrontSecuritySettings> storefrontSecuritySettings;
        private readonly Lazy<ISessionService> sessionService;

        public ChangePassword(Lazy<IAuthenticationService> authenticationService, Lazy<StorefrontSecuritySettings> storefrontSecuritySettings, Lazy<ISessionService> sessionService)
        {
            this.authenticationService = authenticationService;
            this.storefrontSecuritySettings = storefrontSecuritySettings;
            this.sessionService = sessionService;
        }

        public override int Order => 700;

        public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
        {
            // If either password is blank the handler does nothing, so a request with only one of
            // them is neither processed nor rejected here.
            if (parameter.Password.IsBlank() || parameter.NewPassword.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The signed-in user's name wins, and parameter.UserName is used only when SiteContext
            // has no user profile.
            var userName = SiteContext.Current.UserProfileDto?.UserName ?? parameter.UserName;
            if (userName.IsBlank())
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.UserNotFound, MessageProvider.Current.User_Not_Found);
            }

            // Verifying the current password first means the remaining checks and the change
            // happen only for a caller who knows it.
            if (!this.authenticationService.Value.ValidateUser(userName, parameter.Password))
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.InvalidPassword, MessageProvider.Current.ChangePasswordInfo_CurrentPassword_Invalid);
            }

            if (!this.authenticationService.Value.IsValidPassword(parameter.NewPassword))
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.PasswordValidationFailed, MessageProvider.Current.ChangePasswordInfo_Password_Not_Meet_Requirements);
            }

            // This is an exact, case-sensitive string match. It comes after the rule check, so a
            // new password that breaks the rules gets that error even when it equals the current
            // one.
            if (parameter.Password == parameter.NewPassword)
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.InvalidPassword, MessageProvider.Current.ChangePasswordInfo_NewPassword_Required);
            }

            if (!this.authenticationService.Value.ChangePassword(userName, parameter.Password, parameter.NewPassword))
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.UnableToChangePassword, MessageProvider.Current.ChangePasswordInfo_Unable_To_Change_Password);
            }

            // The profile fields are set only after the authentication service has accepted the
            // change.
            var userProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByNaturalKey(userName);
            if (userProfile == null)
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.UserNotFound, MessageProvider.Current.User_Not_Found);
            }

            userProfile.PasswordChangedOn = DateTimeProvider.Current.Now;
            userProfile.IsPasswordChangeRequired = false;

            if (this.storefrontSecuritySettings.Value.LogOutUserAfterPasswordChange)
            {
                // Log out the user because this forces the session state & all cookies related to it to be recreated.
                this.sessionService.Value.RemoveSession(new RemoveSessionParameter());
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
