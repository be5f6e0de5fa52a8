/*
 * Before the Reset Password page renders, switches the site language to the preferred language of
 * the user named in the query string. This happens only for requests routed through a
 * "/redirectTo/" path. The user id is mapped to an identity user name, the profile is loaded by
 * that name, and the profile's language id is applied to the site context.
 */
using System;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Account.Content
{
    public class ResetPasswordPagePreparer : IContentItemPreparer<ResetPasswordPage>, IDependency
    {
        /// <summary>
        /// The unit of work is fetched from this factory inside Prepare on each call, not at
        /// construction.
        /// </summary>
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly ISiteContextService SiteContextService;
        protected readonly IAuthenticationService AuthenticationService;

        public ResetPasswordPagePreparer(IUnitOfWorkFactory unitOfWorkFactory, ISiteContextServiceFactory siteContextServiceFactory, IAuthenticationService authenticationService)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            // The site context service is obtained once here and reused for every Prepare call on
            // this instance.
            this.SiteContextService = siteContextServiceFactory.GetSiteContextService();
            this.AuthenticationService = authenticationService;
        }

        public void Prepare(ResetPasswordPage contentItem)
        {
            var userId = HttpContextProvider.Current.HttpContext.GetQueryStringValue("userId");

            // The method exits unless both conditions hold: a non-blank "userId" and a request
            // path that starts with "/redirectTo/", compared case-insensitively. For example,
            // "/RedirectTo/ResetPasswordPage" passes, while "/MyAccount/ResetPassword" returns
            // without changes.
            if (userId.IsBlank() || !HttpContextProvider.Current.HttpContext.Request.Path.ToString()
                    .StartsWith("/redirectTo/", System.StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            var identityUserName = this.AuthenticationService.GetIdentityUserNameById(userId);
            var userProfile = UnitOfWorkFactory.GetUnitOfWork().GetTypedRepository<IUserProfileRepository>().GetByUserName(identityUserName);

            // The language is changed only when a profile was found and has a language; otherwise
            // the current site language stays.
            if (userProfile?.Language != null)
            {
                SiteContextService.SetLanguage(userProfile.Language.Id);
            }
        }
    }
}
