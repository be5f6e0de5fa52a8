/*
 * Clears the four impersonation cookies, ImpersonateUserId, ImpersonateWebsiteId,
 * ImpersonateSignature and ImpersonateBy, whenever a session is added, then passes the parameter
 * and result on to the next handler unchanged.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Handlers
{
    [DependencyName("AddSessionRemoveImpersonateCookiesHandler")]
    public sealed class AddSessionRemoveImpersonateCookiesHandler : HandlerBase<AddSessionParameter, AddSessionResult>
    {
        private readonly ICookieManager cookieManager;

        public AddSessionRemoveImpersonateCookiesHandler(ICookieManager cookieManager)
        {
            this.cookieManager = cookieManager;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override AddSessionResult Execute(IUnitOfWork unitOfWork, AddSessionParameter parameter, AddSessionResult result)
        {
            // These names must match those in RemoveSessionRemoveImpersonateCookiesHandler, which
            // clears the same four cookies when a session is removed.
            this.cookieManager.Remove("ImpersonateUserId");
            this.cookieManager.Remove("ImpersonateWebsiteId");
            this.cookieManager.Remove("ImpersonateSignature");
            this.cookieManager.Remove("ImpersonateBy");

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
