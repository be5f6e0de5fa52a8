/*
 * Handles an inbound cXML order request: once the context validator accepts it, the URL-decoded
 * body goes to the order request service with the client IP and request host, and its cXML reply
 * is written back. Any exception is turned into a cXML status 500 document, written after an
 * attempt to save or clear the current unit of work.
 */
using System.Web;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers.Http
{
    public class PunchOutOrderRequestHandler : PunchOutHandlerBase, IHttpHandler
    {
        public virtual void ProcessRequest(HttpContext context)
        {
            // Declared outside the try so the catch can still put the host into the error
            // payloadID; if reading the URL throws, it stays empty.
            var domain = string.Empty;
            try
            {
                domain = context.Request.ActualUrl().DnsSafeHost;
                var httpContextValidator = DependencyLocator.Current.GetInstance<IHttpContextValidator>();

                if (!httpContextValidator.ContextIsValid(context))
                {
                    // An invalid context ends the call without this handler writing any body.
                    return;
                }

                var inboundRequest = this.UrlDecodeHttpRequest(context);

                var orderRequestService = DependencyLocator.Current.GetInstance<IPunchOutOrderRequestService>();
                var outboundResponse = orderRequestService.HandlePunchOutOrderMessage(inboundRequest, context.Request.ClientIp(), domain);

                // Turns "&amp;" back into "&" in the outgoing XML before it is written.
                this.WriteXmlResponse(context, outboundResponse.Replace("&amp;", "&"));
            }
            catch (System.Exception)
            {   
                try
                {
                    var currentUnitOfWork = DependencyLocator.Current.GetInstance<Core.Interfaces.Data.IUnitOfWorkFactory>().GetUnitOfWork();
                    try
                    {
                        // Tries to persist what the unit of work holds; if saving throws as well,
                        // Clear(true) is called instead.
                        currentUnitOfWork.Save();
                    }
                    catch (System.Exception)
                    {
                        currentUnitOfWork.Clear(true);
                    }
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    // Placed in finally so the error document is written whether or not the
                    // unit-of-work cleanup itself throws.
                    this.WriteXmlResponse(context, this.CreateUnhandledExceptionCxmlMessage(domain, "message").Replace("&amp;", "&"));
                }
            }
        }
    }
}
