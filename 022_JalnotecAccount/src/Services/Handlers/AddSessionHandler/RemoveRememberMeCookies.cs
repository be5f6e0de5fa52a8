/*
 * Runs as a step when a session is added: if the SetRememberedUserId cookie is not blank, it
 * removes that cookie along with the CurrentBillToId and CurrentShipToId cookies, then hands
 * control to the next handler.
 */
namespace Jalnotec.Account.Services.Handlers.AddSessionHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("RemoveRememberMeCookies")]
    public sealed class RemoveRememberMeCookies : HandlerBase<AddSessionParameter, AddSessionResult>
    {
        private readonly ICookieManager cookieManager;

        public RemoveRememberMeCookies(ICookieManager cookieManager)
        {
            this.cookieManager = cookieManager;
        }

        public override int Order
        {
            get
            {
                return 450;
            }
        }

        public override AddSessionResult Execute(IUnitOfWork unitOfWork, AddSessionParameter parameter, AddSessionResult result)
        {
            if (this.cookieManager.Get("SetRememberedUserId").IsNotBlank())
            {
                // The bill-to and ship-to cookies are cleared only in this branch, so they stay
                // when no remembered user id is set.
                this.cookieManager.Remove("SetRememberedUserId");
                this.cookieManager.Remove("CurrentBillToId");
                this.cookieManager.Remove("CurrentShipToId");
            }

            // Returns whatever the next handler produces; this step never changes the parameter or
            // result itself.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
