/*
 * Answers a submit-requisition request. The service builds the cXML for either a normal submit or
 * a cancel. The session is then emptied and the provider's PunchOut session set to null. The
 * buffered response is cleared and only then is the cXML written, because clearing after writing
 * would discard the message.
 */
using System.Globalization;
using System.Web;
using System.Web.SessionState;

using Jalnotec.Core.Interfaces.Data;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;

using Microsoft.Practices.ServiceLocation;

namespace JalnoTec.PunchOut.HttpHandlers.Http
{
	/// <summary>
	/// Http handler for processing a punchout submit requisition request from a PunchOut catalog.
	/// </summary>
	public class PunchOutPoRequisitionHandler : PunchOutHandlerBase, IHttpHandler, IRequiresSessionState
	{
        private const string XssKey = "";
        private const string XssValue = "0";

        public void ProcessRequest(HttpContext context)
		{
            var service = ServiceLocator.Current.GetInstance<IPunchOutSubmitPoRequisitionService>();

			var operation = "";
			// Only "cancel" in any letter case sets the operation: "CANCEL" gives "Cancel", while
			// "submit" or a missing value leaves it empty.
			if (context.Request["operation"] != null && context.Request["operation"].ToString(CultureInfo.InvariantCulture).Equals("cancel", System.StringComparison.OrdinalIgnoreCase))
				operation = "Cancel";

			var cxml = service.HandlePoRequisitionRequest(operation);
			ClearSessionContext(context);
			WriteResponse(context, cxml);
		}

		static void WriteResponse(HttpContext context, string cXmlPoMessage)
		{
            context.Request.Headers.Add(XssKey, XssValue);
			context.Response.Headers.Add(XssKey, XssValue);
			context.Response.Write(cXmlPoMessage);
		}

		void ClearSessionContext(HttpContext context)
		{
			context.Session.RemoveAll();
            ServiceLocator.Current.GetInstance<ICurrentPunchOutSessionProvider>().SetCurrentPunchOutSession(null);
			context.Response.Clear();
		}
	}
}
