/*
 * Salesperson repository contract with lookups by salesperson number or by user profile Guid. The
 * user-profile lookup comes both as a single result and as an IQueryable list.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ISalespersonRepository : IRepository<Salesperson>
    {
        Salesperson GetBySalespersonNumber(string salespersonNumber);

        Salesperson GetByUserProfile(Guid userProfileId);

        IQueryable<Salesperson> GetListByUserProfile(Guid userProfileId);
    }
}
