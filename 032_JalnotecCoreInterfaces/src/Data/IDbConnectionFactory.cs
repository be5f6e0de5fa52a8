/*
 * Dependency that hands out a new IDbConnection on each CreateConnection call.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System.Data;

namespace Jalnotec.Core.Interfaces.Data
{
    public interface IDbConnectionFactory : IDependency
    {
        IDbConnection CreateConnection();
    }
}
