/*
 * Extends the UserProfile repository contract. The email lookup returns a query that can hold
 * several profiles, the user-name lookup returns a single profile, and a boolean check takes a
 * profile id.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using System;
using System.Linq;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IUserProfileRepository : IRepository<UserProfile>
    {
        IQueryable<UserProfile> GetCollectionByEmail(string email);

        UserProfile GetByUserName(string userName);

        bool IsExternalUser(Guid userProfileId);
    }
}
