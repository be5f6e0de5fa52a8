/*
 * SystemList repository contract that adds one method returning a list's active SystemListValue
 * items, chosen by list name.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ISystemListRepository : IRepository<SystemList>
    {
        IList<SystemListValue> GetActiveSystemListValues(string systemListName);
    }
}
