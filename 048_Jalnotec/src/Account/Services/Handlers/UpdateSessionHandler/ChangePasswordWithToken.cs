/*
 * Completes a token-based password reset when the request carries a reset token and a new
 * password. It checks the new password against the rules and asks the authentication service to
 * reset the password for parameter.UserName with that token. It then unlocks the user and marks
 * the profile as activated with a fresh change time. Any failing step returns an error and ends
 * the chain.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateSessionHandler
{
    using System;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("ChangePasswordWithToken")]
    public sealed class ChangePasswordWithToken : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
    {
        private readonly Lazy<IAuthenticationService> authenticationService;

        public ChangePasswordWithToken(Lazy<IAuthenticationService> authenticationService)
        {
            this.authenticationService = authenticationService;
        }

        public override int Order => 800;

        public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
        {
            if (parameter.ResetToken.IsBlank() || parameter.NewPassword.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Unlike ChangePassword, the user name comes only from the parameter, never from the
            // signed-in user.
            if (parameter.UserName.IsBlank())
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.UserNotFound, MessageProvider.Current.User_Not_Found);
            }

            // The rules are checked first, so a password that fails them is rejected before
            // ResetPasswordForUser is called.
            if (!this.authenticationService.Value.IsValidPassword(parameter.NewPassword))
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.PasswordValidationFailed, MessageProvider.Current.ChangePasswordInfo_Password_Not_Meet_Requirements);
            }

            if (!this.authenticationService.Value.ResetPasswordForUser(parameter.UserName, parameter.NewPassword, parameter.ResetToken))
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.UnableToChangePassword, MessageProvider.Current.ChangePasswordInfo_Unable_To_Change_Password);
            }

            var userProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByNaturalKey(parameter.UserName);
            // A missing profile here returns the forgot-password error, after the reset itself has
            // already succeeded.
            if (userProfile == null)
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.ForgotPasswordError, MessageProvider.Current.Forgot_Password_Error);
            }

            // Because the user is unlocked and ActivationStatus is set to Activated, a successful
            // reset also clears a lockout and activates an account that was not yet activated.
            this.authenticationService.Value.UnlockUser(parameter.UserName);

            userProfile.PasswordChangedOn = DateTimeProvider.Current.Now;
            userProfile.IsPasswordChangeRequired = false;
            userProfile.ActivationStatus = UserActivationStatus.Activated.ToString();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
