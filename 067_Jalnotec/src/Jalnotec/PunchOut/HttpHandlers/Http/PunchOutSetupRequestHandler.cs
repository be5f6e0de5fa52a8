/*
 * Handles a cXML punch-out setup request: validate the context, URL-decode the body, pass it with
 * client IP and host to the setup service and write its reply. On any exception it writes a cXML
 * status 500 document whose message attribute is named "text", without touching any unit of work.
 */
using System;
using System.Web;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers.Http
{
    public class PunchOutSetupRequestHandler : PunchOutHandlerBase, IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            var domain = string.Empty;
            try
            {
                domain = context.Request.ActualUrl().DnsSafeHost;
                var httpContextValidator = DependencyLocator.Current.GetInstance<IHttpContextValidator>();

                if (!httpContextValidator.ContextIsValid(context))
                {
                    return;
                }

                var inboundRequest = this.UrlDecodeHttpRequest(context);

                var setupRequestService = DependencyLocator.Current.GetInstance<IPunchOutSetupRequestService>();
                var outboundResponse = setupRequestService.HandlePunchOutSetupRequest(inboundRequest, context.Request.ClientIp(), domain);

                this.WriteXmlResponse(context, outboundResponse.Replace("&amp;", "&"));
            }
            catch (Exception)
            {
                this.WriteXmlResponse(context, this.CreateUnhandledExceptionCxmlMessage(domain, "text").Replace("&amp;", "&"));
            }
        }
    }
}
