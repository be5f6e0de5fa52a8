/*
 * Finishes a punch-out shopping session by asking the requisition service for the cXML
 * purchase-order message, with submit type "Cancel" when the request has operation=cancel and an
 * empty type otherwise. The session is then torn down: ASP.NET session values, the current
 * punch-out session and the cart order are reset before the message is written. The response is
 * cleared during that teardown, so teardown must come before WriteResponse and not after it.
 */
using System;
using System.Globalization;
using System.Web;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers.Http
{
    public class PunchOutPoRequisitionHandler : PunchOutHandlerBase, IHttpHandler
    {
        private const string XssKey = "";

        private const string XssValue = "0";
        public void ProcessRequest(HttpContext context)
        {
            var punchOutSubmitPoRequisitionService = DependencyLocator.Current.GetInstance<IPunchOutSubmitPoRequisitionService>();

            string submitType = string.Empty;
            // The operation value is compared ignoring case, so "CANCEL" also selects the cancel
            // path; a missing value leaves submitType empty.
            if (context.Request["operation"] != null && context.Request["operation"].ToString(CultureInfo.InvariantCulture).Equals("cancel", StringComparison.OrdinalIgnoreCase))
            {
                submitType = "Cancel";
            }

            var cXmlPoMessage = punchOutSubmitPoRequisitionService.HandlePoRequisitionRequest(submitType);

            this.ClearSessionContext(context);

            WriteResponse(context, cXmlPoMessage);
        }

        private static void WriteResponse(HttpContext context, string cXmlPoMessage)
        {
            // Only the integrated pipeline lets a request's headers change (Mono's host has none).
            if (HttpRuntime.UsingIntegratedPipeline)
            {
                context.Request.Headers.Add(XssKey, XssValue);
            }

            context.Response.Headers.Add(XssKey, XssValue);
            context.Response.Write(cXmlPoMessage);            
        }

        private void ClearSessionContext(HttpContext context)
        {
            context.Session?.RemoveAll();
            DependencyLocator.Current.GetInstance<ICurrentPunchOutSessionProvider>().SetCurrentPunchOutSession(null);
            DependencyLocator.Current.GetInstance<ICartOrderProviderFactory>().GetCartOrderProvider().SetCartOrder((CustomerOrder)null);
            context.Response.Clear();            
        }
    }
}
