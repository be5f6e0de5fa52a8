/*
 * Passes the request's Params collection and client IP to the session service and redirects to the
 * URL it returns; false means the request is not ended by aborting the thread.
 */
using System.Web;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;



namespace Jalnotec.PunchOut.HttpHandlers.Http
{
    public class PunchOutSessionRequestHandler : PunchOutHandlerBase, IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            var punchOutSessionService = DependencyLocator.Current.GetInstance<IPunchOutSessionRequestService>();
            var redirectTo = punchOutSessionService.HandleSessionRequest(context.Request.Params, context.Request.ClientIp());
            context.Response.Redirect(redirectTo, false);
        }

    }
}
