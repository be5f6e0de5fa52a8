/*
 * During self-registration, removes the remembered user id cookie together with the current
 * bill-to and ship-to id cookies. Administrators adding users leave all cookies as they are.
 */
namespace Jalnotec.Account.Services.Handlers.AddAccountHandler;

using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services.Handlers;

[DependencyName("RemoveRememberMeCookies")]
public sealed class RemoveRememberMeCookies : HandlerBase<AddAccountParameter, AddAccountResult>
{
    private readonly ICookieManager cookieManager;

    public RemoveRememberMeCookies(ICookieManager cookieManager)
    {
        this.cookieManager = cookieManager;
    }

    /// <summary>
    /// Order 1450 places it after UpdateCart (1400) and before AddSession (1500) opens the new
    /// session.
    /// </summary>
    public override int Order => 1450;

    public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
    {
        if (result.IsUserAdministration)
        {
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }

        var userName = this.cookieManager.Get("SetRememberedUserId");
        // The three cookies are removed only when the remembered user id cookie holds a non-blank
        // value; otherwise the bill-to and ship-to cookies stay as they are.
        if (userName.IsNotBlank())
        {
            this.cookieManager.Remove("SetRememberedUserId");
            this.cookieManager.Remove("CurrentBillToId");
            this.cookieManager.Remove("CurrentShipToId");
        }

        return base.NextHandler.Execute(unitOfWork, parameter, result);
    }
}
