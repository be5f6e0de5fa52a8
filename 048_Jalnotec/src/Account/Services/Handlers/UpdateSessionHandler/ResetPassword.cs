/*
 * Sends a password reset email when the session update requests one. A ReCaptcha check for the
 * ForgotPassword action comes first, and the user is then found by email if one is given,
 * otherwise by user name. An unknown user or an external user continues the chain with the result
 * unchanged and no email, just as a sent email does. A non-unique email, a failed ReCaptcha or a
 * user not allowed on the website returns an error.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateSessionHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Emails;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.ReCaptcha;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("ResetPassword")]
    public sealed class ResetPassword : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
    {
        private readonly Lazy<IUserProfileUtilities> userProfileUtilities;
        private readonly Lazy<IPasswordResetEmail> passwordResetEmail;
        /// <summary>
        /// The ReCaptcha service is injected directly, while the other two dependencies are Lazy
        /// and resolved only if their step is reached.
        /// </summary>
        private readonly IReCaptchaService reCaptchaService;

        public ResetPassword(Lazy<IUserProfileUtilities> userProfileUtilities, Lazy<IPasswordResetEmail> passwordResetEmail, IReCaptchaService reCaptchaService)
        {
            this.userProfileUtilities = userProfileUtilities;
            this.passwordResetEmail = passwordResetEmail;
            this.reCaptchaService = reCaptchaService;
        }

        public override int Order => 500;

        public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
        {
            // Prevent unsolicited password reset emails by failing if the ReCaptcha token is invalid
            if (!parameter.ResetPassword)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The ReCaptcha check runs before any user lookup, so a request that fails it gets the
            // same Forbidden error whatever user it names.
            if (!this.reCaptchaService.ValidateRequest("ForgotPassword"))
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(
                    result,
                    SubCode.Forbidden,
                    MessageProvider.Current.ReCaptcha_RequiredErrorMessage);
            }

            UserProfile userProfile;
            // Email takes precedence, and more than one profile with the same email is an error
            // rather than one being picked.
            if (!parameter.Email.IsBlank())
            {
                var users = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetCollectionByEmail(parameter.Email).ToList();
                if (users.Count > 1)
                {
                    return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.EmailNotUnique, MessageProvider.Current.Forgot_Password_NonUniqueEmail);
                }

                userProfile = users.FirstOrDefault();
            }
            else
            {
                userProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByNaturalKey(parameter.UserName);
            }

            // Unlike ActivateAccount, a missing user is not an error here: the handler continues
            // with the same untouched result it returns after sending an email.
            if (userProfile == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // External users are skipped the same way, with no email and no error.
            if (unitOfWork.GetTypedRepository<IUserProfileRepository>().IsExternalUser(userProfile.Id))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // This check comes after the silent skips, so only a known, non-external user can
            // receive the not-allowed error.
            if (!this.userProfileUtilities.Value.IsAllowedForWebsite(userProfile, SiteContext.Current.WebsiteDto))
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.UserNotAllowedForSite, MessageProvider.Current.SignInInfo_UserNotAllowedForWebsite);
            }

            // The link's host is the website's own domain, not the one the request names, so the
            // token goes to no other host.
            this.passwordResetEmail.Value.Send(userProfile, new UriBuilder(HttpContextProvider.Current.HttpContext.Request.ActualUrl()) { Host = SiteContext.Current.WebsiteDto.GetDefaultDomainName() }.Uri.GetLeftPart(UriPartial.Authority), SiteContext.Current.WebsiteDto.Id);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
