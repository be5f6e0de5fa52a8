/*
 * Copies the site context's list of personas into the session result on every request, whether or
 * not the user is signed in. GetContext separately stores the current persona.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Handlers.GetSessionHandler
{
    [DependencyName("GetPersonas")]
    public sealed class GetPersonas : HandlerBase<GetSessionParameter, GetSessionResult>
    {
        public override int Order => 550;

        public override GetSessionResult Execute(IUnitOfWork unitOfWork, GetSessionParameter parameter, GetSessionResult result)
        {
            result.PersonaDtos = SiteContext.Current.PersonaDtos;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
