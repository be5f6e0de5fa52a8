/*
 * Keeps an obsolete service type working by forwarding each of its four members to the
 * ICkFinderAuthenticationService that the dependency locator supplies when the instance is
 * constructed.
 */
using System.Collections.Generic;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Security;

namespace Jalnotec.Admin.CustomCKFinder
{
    [System.Obsolete("A new implementation of this class has moved to Jalnotec.Core.Security.")]
    public class CustomCkFinderAuthenticationService : ICustomCkFinderAuthenticationService
    {
        private readonly ICkFinderAuthenticationService ckFinderAuthenticationService;
        public const string CookieName = "CKFinder_Check";

        protected readonly ICookieManager CookieManager;
        protected readonly IAuthenticationService AuthenticationService;

        public CustomCkFinderAuthenticationService(ICookieManager cookieManager, IAuthenticationService authenticationService)
        {
            this.CookieManager = cookieManager;
            this.AuthenticationService = authenticationService;
            // Resolved once per instance, so every call on this object goes to the same service
            // for the object's lifetime.
            this.ckFinderAuthenticationService = DependencyLocator.Current.GetInstance<ICkFinderAuthenticationService>();
        }

        public bool IsAuthenticated()
        {
            return this.ckFinderAuthenticationService.IsAuthenticated();
        }

        /// <summary>
        /// Forwards to GetRoles, not GetRolesForUser, which is the method the connector's
        /// authenticator calls.
        /// </summary>
        public List<string> GetRoles()
        {
            return this.ckFinderAuthenticationService.GetRoles();
        }

        /// <summary>
        /// Cookie creation and removal happen entirely in the wrapped service.
        /// </summary>
        public void CreateAuthenticationCookie(string userName)
        {
            this.ckFinderAuthenticationService.CreateAuthenticationCookie(userName);
        }

        public void RemoveAuthenticationCookie()
        {
            this.ckFinderAuthenticationService.RemoveAuthenticationCookie();
        }
    }
}
