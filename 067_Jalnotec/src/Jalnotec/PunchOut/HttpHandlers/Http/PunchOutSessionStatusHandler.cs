/*
 * Hands the whole HttpContext to the session state service and writes the string it returns as a
 * UTF-8 XML response; a null result is written as an empty body.
 */
using System.Web;
using Jalnotec.Common.Dependencies;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers.Http
{
    public class PunchOutSessionStatusHandler : PunchOutHandlerBase, IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            var punchOutSessionService = DependencyLocator.Current.GetInstance<IPunchOutSessionStateService>();
            var response = punchOutSessionService.HandlePunchOutSessionStateRequest(context);
            this.WriteXmlResponse(context, response);
        }       
    }
}
