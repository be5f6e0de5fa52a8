/*
 * Queries admin user profiles through the inherited table access and hands the external-user check
 * to ExternalUserHelper, passing the repository's DataProvider.
 */
using System;
using System.Linq;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Helpers;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class AdminUserProfileRepository : Repository<AdminUserProfile>, IAdminUserProfileRepository
    {
        public IQueryable<AdminUserProfile> GetCollectionByEmail(string email)
        {
            // Returns a deferred query, so it runs only when enumerated and may match several
            // profiles.
            return GetTable().Where(o => o.Email == email);
        }

        public AdminUserProfile GetByUserName(string userName)
        {
            // Null when no profile has this user name.
            return GetTable().FirstOrDefault(o => o.UserName == userName);
        }

        public bool IsExternalUser(Guid adminUserProfileId)
        {
            return ExternalUserHelper.IsExternalAdminUser(this.DataProvider, adminUserProfileId);
        }
    }
}
