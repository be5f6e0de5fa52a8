/*
 * Signs in the newly created user by opening a session with the user name and password prepared
 * earlier in the chain. Administrators adding someone else skip this step.
 */
namespace Jalnotec.Account.Services.Handlers.AddAccountHandler;

using System;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

[DependencyName("AddSession")]
public sealed class AddSession : HandlerBase<AddAccountParameter, AddAccountResult>
{
    private readonly Lazy<ISessionService> sessionService;

    public AddSession(Lazy<ISessionService> sessionService)
    {
        this.sessionService = sessionService;
    }

    public override int Order => 1500;

    public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
    {
        if (result.IsUserAdministration)
        {
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }

        // Pending changes are saved first, so the records created by earlier handlers are
        // committed before the session is opened with their credentials.
        unitOfWork.Save();

        // For guests and for accounts needing activation, this password is the generated one from
        // SetParameters.
        var sessionResult = this.sessionService.Value.AddSession(new AddSessionParameter(parameter.UserName, parameter.Password));
        if (sessionResult.ResultCode != ResultCode.Success)
        {
            return this.CreateErrorServiceResult(result, sessionResult.SubCode, sessionResult.Message);
        }

        return base.NextHandler.Execute(unitOfWork, parameter, result);
    }
}
