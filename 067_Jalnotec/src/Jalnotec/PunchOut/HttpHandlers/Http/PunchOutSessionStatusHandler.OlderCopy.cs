using System.Web;
using System.Web.SessionState;

using JalnoTec.PunchOut.HttpHandlers.Interfaces;

using Microsoft.Practices.ServiceLocation;

namespace JalnoTec.PunchOut.HttpHandlers.Http
{
	/// <summary>
	/// Http handler for processing a session status request from a PunchOut catalog rep.
	/// </summary>
	public class PunchOutSessionStatusHandler : PunchOutHandlerBase, IHttpHandler, IRequiresSessionState
	{
		/// <summary>
		/// Handle the http request the current state of a PunchOut session.
		/// </summary>
		public void ProcessRequest(HttpContext context)
		{
            // The whole HttpContext goes to the service, which builds the status cXML itself.
            var cxmlStateMessage = ServiceLocator.Current.GetInstance<IPunchOutSessionStateService>().HandlePunchOutSessionStateRequest(context);

			WriteXmlResponse(context, cxmlStateMessage);
		}
	}
}
