/*
 * Clears the four impersonation cookies during sign-in and then hands control to the next
 * add-session handler; it never stops the chain and reads nothing from the parameter or result.
 */
using Jalnotec.Account.Services.Handlers.AddSessionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.AddSessionHandler
{
    [DependencyName("RemoveImpersonateCookies")]
    public sealed class RemoveImpersonateCookies : HandlerBase<AddSessionParameter, AddSessionResult>
    {
        private ICookieManager cookieManager;

        public RemoveImpersonateCookies(ICookieManager cookieManager)
        {
            this.cookieManager = cookieManager;
        }

        /// <summary>
        /// Order 400 is the lowest value among the add-session handlers here, below ValidateContext
        /// (500), ValidateAuthentication (550) and SetUserAsAuthenticated (600).
        /// </summary>
        public override int Order => 400;

        public override AddSessionResult Execute(IUnitOfWork unitOfWork, AddSessionParameter parameter, AddSessionResult result)
        {
            // The four names are removed unconditionally, whatever the user name or keep-signed-in
            // flag in the parameter.
            this.cookieManager.Remove("ImpersonateUserId");
            this.cookieManager.Remove("ImpersonateWebsiteId");
            this.cookieManager.Remove("ImpersonateSignature");
            this.cookieManager.Remove("ImpersonateBy");

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
