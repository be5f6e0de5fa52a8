/*
 * Records the client IP address of the current HTTP request as a new PunchOutSessionAccess row and
 * links that row to the session already on the result. It depends on result.PunchOutSession being
 * set, which GetPunchOutSession (Order 500) does before this Order-600 handler.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.SessionRequestHandler
{
    [DependencyName("CreatePunchOutSessionAccess")]
    public sealed class CreatePunchOutSessionAccess : HandlerBase<SessionRequestParameter, SessionRequestResult>
    {
        public override int Order
        {
            get { return 600; }
        }

        public override SessionRequestResult Execute(IUnitOfWork unitOfWork, SessionRequestParameter parameter, SessionRequestResult result)
        {
            // The IP is read from the live HTTP context, passing the X-Forwarded-For header name,
            // so this handler only works inside a web request.
            result.PunchOutSessionAccess = new PunchOutSessionAccess()
            {
                IpAddress = HttpContextProvider.Current.HttpContext.Request.ClientIp("X-Forwarded-For", true)
            };

            unitOfWork.GetRepository<PunchOutSessionAccess>().Insert(result.PunchOutSessionAccess);

            // The link is set on both sides, the access's PunchOutSession and the session's
            // collection, so both objects in this unit of work refer to each other.
            result.PunchOutSessionAccess.PunchOutSession = result.PunchOutSession;
            result.PunchOutSession.PunchOutSessionAccesses.Add(result.PunchOutSessionAccess);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
