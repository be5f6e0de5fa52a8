/*
 * Handles a cXML profile transaction request: once the context validator accepts it, the
 * URL-decoded body goes to the profile transaction service with the client IP and request host,
 * and the service's reply is written as XML. Unlike the setup and order handlers it has no catch,
 * so exceptions propagate to ASP.NET.
 */
using System.Web;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers.Http
{
    public class PunchOutProfileTransactionRequestHandler : PunchOutHandlerBase, IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            var httpContextValidator = DependencyLocator.Current.GetInstance<IHttpContextValidator>();

            if (!httpContextValidator.ContextIsValid(context))
            {
                return;
            }

            var inboundRequest = this.UrlDecodeHttpRequest(context);

            var registerUserService = DependencyLocator.Current.GetInstance<IPunchOutProfileTransactionRequestService>();
            var outboundResponse = registerUserService.HandleProfileTransactionRequest(inboundRequest, context.Request.ClientIp(), context.Request.ActualUrl().DnsSafeHost);

            this.WriteXmlResponse(context, outboundResponse.Replace("&amp;", "&"));
        }
    }
}
