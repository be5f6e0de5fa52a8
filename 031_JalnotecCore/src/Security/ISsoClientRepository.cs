/*
 * Declares storage of SsoClientDto records, registered as a singleton. It offers a queryable
 * table, lookup by client id (which may return null), and async insert, update and delete that
 * each report an SsoClientResult.
 */
using System.Linq;
using System.Threading.Tasks;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Security
{
    public interface ISsoClientRepository : ISingletonLifetime
    {
        IQueryable<SsoClientDto> GetTable();

        SsoClientDto? Get(string clientId);

        Task<SsoClientResult> InsertAsync(SsoClientDto ssoClientDto);

        Task<SsoClientResult> UpdateAsync(SsoClientDto ssoClientDto);

        Task<SsoClientResult> DeleteAsync(SsoClientDto ssoClientDto);
    }
}
