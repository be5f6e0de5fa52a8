/*
 * Exposes a queryable table of log records; the type constraint limits T to ElasticSearchLog or
 * its subtypes.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.ElasticSearchLogs
{
    public interface IElasticSearchLogsRepository : IDependency
    {
        IQueryable<T> GetTable<T>()
            where T : ElasticSearchLog;
    }
}
