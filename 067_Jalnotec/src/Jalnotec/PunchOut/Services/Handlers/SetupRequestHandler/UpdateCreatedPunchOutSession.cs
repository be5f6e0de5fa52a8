/*
 * Links the setup request and its punch-out session to each other, but only when the session on
 * the result is in Create mode. In every other mode the result goes to the next handler unchanged.
 * Both paths continue the chain, so this handler never ends a setup request on its own.
 */
namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Parameters;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Translation;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Results;
    using System;

    [DependencyName(nameof(UpdateCreatedPunchOutSession))]
    public sealed class UpdateCreatedPunchOutSession : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        /// <summary>
        /// Order 1000 runs this step late in the setup chain. Both result.PunchOutSession and
        /// result.PunchOutSetupRequest are used without a null check, so they must already be set
        /// when it runs.
        /// </summary>
        public override int Order => 1000;

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter, SetupRequestResult result)
        {
            // The comparison ignores case, so a stored mode of "create" or "CREATE" still takes
            // the linking path.
            if (!result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Create.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Both sides of the association are set: the request points to its session, and the
            // session's collection gains the request.
            result.PunchOutSetupRequest.PunchOutSession = result.PunchOutSession;
            result.PunchOutSession.PunchOutSetupRequests.Add(result.PunchOutSetupRequest);
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
