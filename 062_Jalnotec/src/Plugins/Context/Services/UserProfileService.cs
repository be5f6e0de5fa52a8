/*
 * Resolves the current user's profile records and manages a remember-me cookie. GetUserProfile and
 * GetAdminUserProfile validate the parameter through CheckUserProfileParameter, turn a user id
 * into an identity user name, and look the profile up in the unit of work carried by the
 * parameter. SetRememberedUserProfile and GetRememberedUserProfile instead use the unit of work
 * obtained at construction. They share the "SetRememberedUserId" cookie, which holds the profile's
 * Id in encrypted form: the setter writes or clears it and the getter decrypts it back to a Guid.
 */
using System;
using Jalnotec.Core.Context.Services;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Security;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Filters;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Plugins.Context.Services
{
    using System.Web;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context.Services.Parameters;
    using Jalnotec.Core.Context.Services.Results;
    using Jalnotec.Data.Entities.Dtos;

    using Jalnotec.Core.Interfaces.Dependency;

    public class UserProfileService : IUserProfileService, IDependency
    {
        /// <summary>
        /// Message for every InvalidOperationException thrown here when a lookup finds no profile.
        /// </summary>
        public const string UserProfileForIdentityNotFound = "User Profile for valid identity was not found.";
        /// <summary>
        /// Lazy, so the cookie manager is only resolved when one of the remember-me methods first
        /// touches a cookie.
        /// </summary>
        protected readonly Lazy<ICookieManager> CookieManager;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IAuthenticationService AuthenticationService;

        public UserProfileService(Lazy<ICookieManager> cookieManager, IUnitOfWorkFactory unitOfWorkFactory, IAuthenticationService authenticationService)
        {
            this.CookieManager = cookieManager;
            // Taken once per service instance; only the remember-me methods use it, while the
            // other lookups use the parameter's own unit of work.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.AuthenticationService = authenticationService;
        }

        public UserProfile GetUserProfile(GetUserProfileParameter parameter)
        {
            this.CheckUserProfileParameter(parameter);
            // A supplied UserId wins over UserName; the id is turned into the identity's user
            // name, which is the key the repository looks up.
            string userName = parameter.UserId.HasValue
                                  ? this.AuthenticationService.GetIdentityUserNameById(parameter.UserId.Value)
                                  : parameter.UserName;

            // No name from either source means no current user, so null is returned without a
            // lookup.
            if (userName.IsBlank())
            {
                return null;
            }

            UserProfile userProfile = parameter.UnitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(userName);
            // A missing profile is tolerated only jalnotec context, where null goes back to the
            // caller; in any other context an identity without a profile is an error.
            if (userProfile == null && !parameter.IsSiteContext)
            {
                throw new InvalidOperationException(UserProfileForIdentityNotFound);
            }

            return userProfile;
        }

        public AdminUserProfile GetAdminUserProfile(GetUserProfileParameter parameter)
        {
            this.CheckUserProfileParameter(parameter);
            string userName = parameter.UserId.HasValue ? this.AuthenticationService.GetIdentityUserNameById(parameter.UserId.Value) : parameter.UserName;

            if (userName.IsBlank())
            {
                return null;
            }

            // The admin profile is looked up by the name with its prefix stripped.
            userName = AdminUserNameHelper.RemovePrefix(userName);

            AdminUserProfile adminUserProfile = parameter.UnitOfWork.GetTypedRepository<IAdminUserProfileRepository>().GetByUserName(userName);
            // There is no site-context exception here, so a missing admin profile always throws.
            if (adminUserProfile == null)
            {
                throw new InvalidOperationException(UserProfileForIdentityNotFound);
            }

            return adminUserProfile;
        }

        public void SetRememberedUserProfile(SetRememberedUserProfileParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            // An empty name means forget the user: an existing cookie is removed, and when none is
            // set nothing happens.
            if (string.IsNullOrEmpty(parameter.RememberedUserProfileName))
            {
                if (!this.CookieManager.Value.Get("SetRememberedUserId").IsBlank())
                {
                    this.CookieManager.Value.Remove("SetRememberedUserId");
                    return;
                }
            }
            else
            {
                UserProfile byUserName = this.UnitOfWork.GetTypedRepository<IUserProfileRepository>().GetByUserName(parameter.RememberedUserProfileName);
                if (byUserName == null)
                {
                    // The cookie is cleared before throwing, so a stale remembered user does not
                    // survive a failed update.
                    this.CookieManager.Value.Remove("SetRememberedUserId");
                    throw new InvalidOperationException(UserProfileForIdentityNotFound);
                }

                // The cookie expires DaysToRetainUser days from now; for example, 30 gives an
                // expiry 30 days after the current time.
                DateTimeOffset currentExipration = DateTimeProvider.Current.Now.AddDays(parameter.DaysToRetainUser);
                // Only the encrypted profile Id goes into the cookie, not the user name;
                // GetRememberedUserProfile reverses this.
                var userId = EncryptionHelper.Encrypt(byUserName.Id.ToString());
                this.CookieManager.Value.Add("SetRememberedUserId", userId, currentExipration);
            }
        }

        public UserProfile GetRememberedUserProfile()
        {
            string encryptedUserid = this.CookieManager.Value.Get("SetRememberedUserId");

            // A missing cookie, or one whose decrypted value is not a Guid, means no remembered
            // user and yields null rather than an error.
            if (string.IsNullOrEmpty(encryptedUserid))
            {
                return null;
            }

            if (!Guid.TryParse(EncryptionHelper.Decrypt(encryptedUserid), out var userId))
            {
                return null;
            }

            UserProfile userProfile = this.UnitOfWork.GetTypedRepository<IUserProfileRepository>().Get(userId);

            // A well-formed Id with no matching profile is treated as an error, not as an absent
            // user.
            if (userProfile == null)
            {
                throw new InvalidOperationException(UserProfileForIdentityNotFound);
            }

            return userProfile;
        }

        /// <summary>
        /// Shared guard for the two lookup methods: parameter, UnitOfWork and Website must all be
        /// non-null, checked in that order, and the first missing one is named in the exception.
        /// </summary>
        protected void CheckUserProfileParameter(GetUserProfileParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            if (parameter.UnitOfWork == null)
            {
                throw new ArgumentNullException("UnitOfWork");
            }

            if (parameter.Website == null)
            {
                throw new ArgumentNullException("Website");
            }
        }
    }

}
