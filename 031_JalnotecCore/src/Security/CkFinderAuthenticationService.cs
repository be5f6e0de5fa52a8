/*
 * Issues, reads and clears an encrypted cookie that records a sign-in. CreateAuthenticationCookie
 * encrypts a value of the form "true:<UTC time>|<prefixed user name>" and stores it.
 * IsAuthenticated decrypts that value and checks the flag and its age, while GetRolesForUser takes
 * the user name from the same value and asks the authentication service for that user's roles. A
 * missing cookie yields false or an empty role set.
 */
namespace Jalnotec.Core.Security
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.Utilities;

    public class CkFinderAuthenticationService : ICkFinderAuthenticationService, IDependency
    {
        public const string CookieName = "CKFinder_Check";
        protected readonly ICookieManager CookieManager;
        protected readonly IAuthenticationService AuthenticationService;

        public CkFinderAuthenticationService(ICookieManager cookieManager, IAuthenticationService authenticationService)
        {
            this.CookieManager = cookieManager;
            this.AuthenticationService = authenticationService;
        }

        public bool IsAuthenticated()
        {
            string encryptedCookie = this.CookieManager.Get(CookieName);

            if (encryptedCookie == null)
            {
                return false;
            }

            string cookieValue = EncryptionHelper.Decrypt(encryptedCookie).Split('|')[0];
            // The time text itself contains colons, so only the first colon separates the flag
            // from the time.
            int firstColon = cookieValue.IndexOf(":");

            string status = cookieValue.Substring(0, firstColon);
            DateTime cookieTime = DateTime.Parse(cookieValue.Substring(firstColon + 1));

            // The cookie is accepted for 12 hours after creation: one written at 08:00 UTC passes
            // until just before 20:00 UTC.
            return status.EqualsIgnoreCase("true") && cookieTime.AddHours(12.0) > DateTimeProvider.Current.Now.ToUniversalTime();
        }

        [System.Obsolete("Use GetRolesForUser instead.")]
        public List<string> GetRoles()
        {
            return this.GetRolesForUser().ToList();
        }

        public ISet<string> GetRolesForUser()
        {
            var encryptedCookie = this.CookieManager.Get(CookieName);

            if (encryptedCookie == null)
            {
                return new HashSet<string>();
            }

            string[] cookieValueParts = EncryptionHelper.Decrypt(encryptedCookie).Split('|');

            // A value with no "|" carries no user name, so no roles are looked up.
            if (cookieValueParts.Length < 2)
            {
                return new HashSet<string>();
            }

            string userName = cookieValueParts[1];

            return this.AuthenticationService.GetRolesForUser(userName).Select(o => o.RoleName).ToHashSet();
        }

        public void CreateAuthenticationCookie(string userName)
        {
            // The time is stored in UTC to match the UTC comparison in IsAuthenticated.
            string cookieValue = string.Format("true:{0}|{1}", DateTimeProvider.Current.Now.ToUniversalTime(), AdminUserNameHelper.AddPrefix(userName));
            this.CookieManager.Add(CookieName, EncryptionHelper.Encrypt(cookieValue), null);
        }

        public void RemoveAuthenticationCookie()
        {
            this.CookieManager.Remove(CookieName);
        }
    }
}
