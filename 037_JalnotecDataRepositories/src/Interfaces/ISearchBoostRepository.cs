/*
 * SearchBoost repository contract that adds one method returning search boosts as ISearchBoost
 * interfaces rather than SearchBoost entities.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ISearchBoostRepository : IRepository<SearchBoost>
    {
        IEnumerable<ISearchBoost> GetCachedSearchBoosts();
    }
}
