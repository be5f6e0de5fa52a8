/*
 * Looks up admin user profiles through the inherited table query and hands the external-user check
 * to a helper along with this repository's data provider.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Linq;

    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Helpers;
    using Jalnotec.Data.Repositories.Interfaces;

    public class AdminUserProfileRepository : Repository<AdminUserProfile>, IAdminUserProfileRepository
    {
        /// <summary>
        /// Returns the query unexecuted, so callers can filter or page it further before it reaches
        /// the database.
        /// </summary>
        public IQueryable<AdminUserProfile> GetCollectionByEmail(string email)
        {
            return this.GetTable().Where(o => o.Email == email);
        }

        public AdminUserProfile GetByUserName(string userName)
        {
            return this.GetTable().FirstOrDefault(o => o.UserName == userName);
        }

        public bool IsExternalUser(Guid adminUserProfileId)
        {
            return ExternalUserHelper.IsExternalAdminUser(this.DataProvider, adminUserProfileId);
        }
    }
}
