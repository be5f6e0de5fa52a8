/*
 * UserProfile repository contract with an email lookup returning an IQueryable collection, a
 * single lookup by user name, and a bool check by profile Guid.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IUserProfileRepository : IRepository<UserProfile>
    {
        IQueryable<UserProfile> GetCollectionByEmail(string email);

        UserProfile GetByUserName(string userName);

        bool IsExternalUser(System.Guid userProfileId);
    }
}
