/*
 * Returns the values of a named system list that are active at the provider's current time,
 * ordered by value name.
 */
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Common.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class SystemListRepository : Repository<SystemList>, ISystemListRepository
    {
        public IList<SystemListValue> GetActiveSystemListValues(string systemListName)
        {
            var systemList = GetTable();

            var now = DateTimeProvider.Current.Now;
            // Both the list and each of its values must have a null or future DeactivateOn, so a
            // deactivated list yields no values.
            var query = systemList
                         .Where(o => o.Name == systemListName && (o.DeactivateOn == null || now < o.DeactivateOn.Value))
                         .SelectMany(x => x.Values)
                         .Where(o => o.DeactivateOn == null || now < o.DeactivateOn.Value)
                         .OrderBy(o => o.Name);

            return query.ToList();
        }
    }
}
