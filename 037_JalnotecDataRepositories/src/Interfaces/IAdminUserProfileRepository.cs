/*
 * Adds three admin profile lookups to the base repository: by email as a composable query, by user
 * name, and an external-user check.
 */
using System;
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IAdminUserProfileRepository : IRepository<AdminUserProfile>
    {
        /// <summary>
        /// Returns IQueryable, so callers can keep composing filters before execution.
        /// </summary>
        IQueryable<AdminUserProfile> GetCollectionByEmail(string email);

        AdminUserProfile GetByUserName(string userName);

        bool IsExternalUser(Guid adminUserProfileId);
    }
}
