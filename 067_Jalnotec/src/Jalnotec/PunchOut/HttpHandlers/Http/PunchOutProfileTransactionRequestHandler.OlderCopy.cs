/*
 * Handles a profile transaction POST. After validation, the URL-decoded body, client IP and
 * request host go to the profile service, and its cXML is written with "&amp;" unescaped. Unlike
 * the order and setup handlers it catches nothing, so exceptions propagate.
 */
using System;
using System.Web;
using System.Web.SessionState;

using JalnoTec.PunchOut.HttpHandlers.Interfaces;

using Jalnotec.WebFramework.Extensions;

using Microsoft.Practices.ServiceLocation;

namespace JalnoTec.PunchOut.HttpHandlers.Http
{
	public class PunchOutProfileTransactionRequestHandler : PunchOutHandlerBase, IHttpHandler, IRequiresSessionState
	{
		public void ProcessRequest(HttpContext context)
		{
			if (!ServiceLocator.Current.GetInstance<IHttpContextValidator>().ContextIsValid(context))
				return;

			var data = UrlDecodeHttpRequest(context);

			var requestService = ServiceLocator.Current.GetInstance<IPunchOutProfileTransactionRequestService>();

		    var stateCxml = requestService.HandleProfileTransactionRequest(data, context.Request.ClientIp(), context.Request.ActualUrl().DnsSafeHost);

			WriteXmlResponse(context, stateCxml.Replace("&amp;", "&"));
		}
	}
}
