/*
 * Exposes SpireLog records as a queryable table for LINQ queries.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.SpireLogs
{
    public interface ISpireLogsRepository : IDependency
    {
        IQueryable<SpireLog> GetTable();
    }
}
