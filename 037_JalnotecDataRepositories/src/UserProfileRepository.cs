/*
 * Looks up user profiles by email or user name, and checks through ExternalUserHelper whether a
 * profile belongs to an external storefront user.
 */
using System;
using System.Linq;

using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Helpers;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class UserProfileRepository : Repository<UserProfile>, IUserProfileRepository
    {
        [Obsolete("Use EmailListRepository.EmailListCustomLanguageKey")]
        public const string AccountActivationLanguageKey = "AccountActivation_Language";

        protected readonly IAuthenticationService AuthenticationService;

        public UserProfileRepository(IAuthenticationService authenticationService)
        {
            this.AuthenticationService = authenticationService;
        }

        /// <summary>
        /// Returns a deferred query that can hold several profiles sharing the email.
        /// </summary>
        public IQueryable<UserProfile> GetCollectionByEmail(string email)
        {
            return this.GetTable().Where(o => o.Email == email);
        }

        public UserProfile GetByUserName(string userName)
        {
            // A blank user name returns null without touching the database; any other name goes
            // through GetByNaturalKey.
            return userName.IsBlank() ? null : this.GetByNaturalKey(userName);
        }

        public bool IsExternalUser(Guid userProfileId)
        {
            return ExternalUserHelper.IsExternalStorefrontUser(this.DataProvider, userProfileId);
        }
    }
}
