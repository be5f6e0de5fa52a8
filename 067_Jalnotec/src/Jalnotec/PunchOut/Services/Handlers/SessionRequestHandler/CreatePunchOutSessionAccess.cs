/*
 * Records one access to a PunchOut session. It creates a PunchOutSessionAccess holding the client
 * IP, queues it for insert in the unit of work and links it both ways to result.PunchOutSession.
 * It runs at Order 600, after GetPunchOutSession (500) has loaded the session that this handler
 * dereferences.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.SessionRequestHandler
{
    [DependencyName(nameof(CreatePunchOutSessionAccess))]
    public sealed class CreatePunchOutSessionAccess : HandlerBase<SessionRequestParameter, SessionRequestResult>
    {
        public override int Order
        {
            get { return 600; }
        }

        public override SessionRequestResult Execute(IUnitOfWork unitOfWork, SessionRequestParameter parameter, 
            SessionRequestResult result)
        {
            result.PunchOutSessionAccess = new PunchOutSessionAccess
            {
                IpAddress = HttpContextProvider.Current.HttpContext.Request.ClientIp("X-Forwarded-For", true)
            };
            unitOfWork.GetRepository<PunchOutSessionAccess>().Insert(result.PunchOutSessionAccess);

            // Both navigation sides are set, so the in-memory session and access point at each
            // other.
            result.PunchOutSessionAccess.PunchOutSession = result.PunchOutSession;
            result.PunchOutSession.PunchOutSessionAccesses.Add(result.PunchOutSessionAccess);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
