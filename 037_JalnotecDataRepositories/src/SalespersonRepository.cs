/*
 * Looks up salespeople in the tracked table, either by salesperson number or by linked user
 * profile.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    public class SalespersonRepository : Repository<Salesperson>, ISalespersonRepository
    {
        public Salesperson GetBySalespersonNumber(string salespersonNumber)
        {
            return this.GetTable().FirstOrDefault(c => c.SalespersonNumber == salespersonNumber);
        }

        public Salesperson GetByUserProfile(Guid userProfileId)
        {
            // Takes the first of possibly several salespeople on the profile with no ordering
            // applied, and returns null when there are none.
            return this.GetListByUserProfile(userProfileId).FirstOrDefault();
        }

        public IQueryable<Salesperson> GetListByUserProfile(Guid userProfileId)
        {
            return this.GetTable().Where(c => c.UserProfileId == userProfileId);
        }
    }
}
