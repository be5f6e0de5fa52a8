/*
 * Handles a PunchOut setup POST. Once the validator accepts it, the URL-decoded body, client IP
 * and host go to the setup service, and its reply is written with "&amp;" unescaped. Any exception
 * yields an error cXML reply instead.
 */
using System;
using System.Web;
using System.Web.SessionState;

using JalnoTec.PunchOut.HttpHandlers.Interfaces;

using Jalnotec.WebFramework.Extensions;

using Microsoft.Practices.ServiceLocation;

namespace JalnoTec.PunchOut.HttpHandlers.Http
{
	/// <summary>
	/// Http handler for processing a setup request from a PunchOut catalog.
	/// </summary>
	public class PunchOutSetupRequestHandler : PunchOutHandlerBase, IHttpHandler, IRequiresSessionState
	{
		public void ProcessRequest(HttpContext context)
		{
		    // Declared outside the try so the catch can use it; it stays empty if the URL lookup
		    // throws.
		    var host = string.Empty;
			try
			{
				host = context.Request.ActualUrl().DnsSafeHost;
				if (!ServiceLocator.Current.GetInstance<IHttpContextValidator>().ContextIsValid(context))
					return;

				var data = UrlDecodeHttpRequest(context);
				
				var requestService = ServiceLocator.Current.GetInstance<IPunchOutSetupRequestService>();

			    var responseContent = requestService.HandlePunchOutSetupRequest(data, context.Request.ClientIp(), host);

				WriteXmlResponse(context, responseContent.Replace("&amp;", "&"));
			}
			catch(Exception)
			{
				// Passes "text" where the order handler passes "message", and does no unit-of-work
				// cleanup first.
				WriteXmlResponse(context, CreateUnhandledExceptionCxmlMessage(host, "text").Replace("&amp;", "&"));
			}
		}
	}
}
