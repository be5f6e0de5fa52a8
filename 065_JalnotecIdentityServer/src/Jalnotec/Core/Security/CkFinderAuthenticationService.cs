/*
 * Exposes RealCkFinderAuthenticationService under this namespace, passing the cookie manager and
 * authentication service straight to its constructor with nothing added.
 */
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Utilities;

namespace Jalnotec.Core.Security
{
    public class CkFinderAuthenticationService : RealCkFinderAuthenticationService
    {
        public CkFinderAuthenticationService(ICookieManager cookieManager, IAuthenticationService authenticationService)
            : base(cookieManager, authenticationService)
        {
        }
    }
}
