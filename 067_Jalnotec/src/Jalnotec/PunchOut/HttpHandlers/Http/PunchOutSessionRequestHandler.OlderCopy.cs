using System.Web;
using System.Web.SessionState;

using JalnoTec.PunchOut.HttpHandlers.Interfaces;

using Jalnotec.WebFramework.Extensions;

using Microsoft.Practices.ServiceLocation;

namespace JalnoTec.PunchOut.HttpHandlers.Http
{
	/// <summary>
	/// Http handler for processing a punchouts item page from the PunchOut catalog.
	/// </summary>
	public class PunchOutSessionRequestHandler : PunchOutHandlerBase, IHttpHandler, IRequiresSessionState
	{
		/// <summary>
		/// Handle the http request to view an item from the PunchOut catalog.
		/// This is the http Get that resulted from the punchout set up.
		/// </summary>
		public void ProcessRequest(HttpContext context)
		{
            // The service turns the query and form values into the URL to send the buyer to.
            var requestService = ServiceLocator.Current.GetInstance<IPunchOutSessionRequestService>();

		    var responseUrl = requestService.HandleSessionRequest(context.Request.Params, context.Request.ClientIp());
			// Passing false keeps the thread from being aborted; the request goes on after the
			// redirect is set.
			context.Response.Redirect(responseUrl, false);
		}
	}
}
