/*
 * When the setup request is creating a new punch-out session, this handler links the setup request
 * and that session to each other, then hands off to the next handler. In every other mode it
 * passes straight through. An Order of 1000 fixes its place in the setup-request handler chain.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Repositories;

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName("UpdateCreatedPunchOutSession")]
    public sealed class UpdateCreatedPunchOutSession : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        public override int Order => 1000;

        public override SetupRequestResult Execute(
            IUnitOfWork unitOfWork,
            SetupRequestParameter parameter,
            SetupRequestResult result)
        {
            // The stored mode string is compared to the Create enum name ignoring case, so
            // "create" and "CREATE" both take the linking path.
            if (!result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Create.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.PunchOutSetupRequest.PunchOutSession = result.PunchOutSession;
            // Setting both sides of the link keeps the setup request's session reference and the
            // session's request collection in agreement.
            result.PunchOutSession.PunchOutSetupRequests.Add(result.PunchOutSetupRequest);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
