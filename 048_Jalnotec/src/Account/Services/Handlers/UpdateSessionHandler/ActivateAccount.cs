/*
 * Sends an account activation email when the session update asks for one. The user is found by
 * email if one is given, otherwise by user name, and must be allowed on the current website. The
 * email carries a base link built from the request URL with the website's default domain, plus the
 * first microsite identifier if there is one. Lookup and website failures return errors, and
 * success continues the chain without changing the result.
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
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("ActivateAccount")]
    public sealed class ActivateAccount : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
    {
        private readonly Lazy<IUserProfileUtilities> userProfileUtilities;
        private readonly Lazy<IAccountActivationEmail> accountActivationEmail;

        public ActivateAccount(Lazy<IUserProfileUtilities> userProfileUtilities, Lazy<IAccountActivationEmail> accountActivationEmail)
        {
            this.userProfileUtilities = userProfileUtilities;
            this.accountActivationEmail = accountActivationEmail;
        }

        public override int Order => 600;

        public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
        {
            if (!parameter.ActivateAccount)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            UserProfile userProfile;
            // Email takes precedence, so when Email is given, UserName is ignored.
            if (!parameter.Email.IsBlank())
            {
                var users = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetCollectionByEmail(parameter.Email).ToList();
                // An email shared by several profiles is rejected rather than one being chosen.
                // Zero matches leave userProfile null for the check below.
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

            // A missing email match and an unknown user name both end here with the generic
            // forgot-password error.
            if (userProfile == null)
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(
                    result,
                    SubCode.ForgotPasswordError,
                    MessageProvider.Current.Forgot_Password_Error);
            }

            var websiteDto = SiteContext.Current.WebsiteDto;
            if (!this.userProfileUtilities.Value.IsAllowedForWebsite(userProfile, websiteDto))
            {
                return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.UserNotAllowedForSite, MessageProvider.Current.SignInInfo_UserNotAllowedForWebsite);
            }

            // The link's host is the website's own domain, not the one the request names.
            var baseURl = new UriBuilder(HttpContextProvider.Current.HttpContext.Request.ActualUrl()) { Host = websiteDto.GetDefaultDomainName() }.Uri.GetLeftPart(UriPartial.Authority);
            // GetLeftPart(Authority) keeps only the scheme, host and port of the request URL, so
            // the path and query are dropped. A null MicroSiteIdentifiers makes the lifted
            // comparison false, and an empty string has Length 0, so either leaves the base
            // unchanged. For "a,b" the base becomes base + "/a".
            if (websiteDto.MicroSiteIdentifiers?.Length > 0)
            {
                baseURl = baseURl + "/" + SiteContext.Current.WebsiteDto.MicroSiteIdentifiers.Split(',').First();
            }

            this.accountActivationEmail.Value.Send(userProfile, baseURl, websiteDto.Id);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
