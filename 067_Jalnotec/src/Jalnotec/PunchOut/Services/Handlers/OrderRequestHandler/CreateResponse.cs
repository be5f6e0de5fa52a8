/*
 * Builds the cXML Response document for an order request and stores it both on the
 * PunchOutOrderRequest and in result.Xml. Execute picks status 200 "OK" when ErrorMessage is
 * blank, and otherwise 500 with the error text as the status message. GetXml writes a cXML
 * DOCTYPE, a root element carrying language, payloadID and timestamp attributes, and a Response
 * holding a single Status element.
 */
using System;
using System.Text;
using System.Xml;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.OrderRequestHandler
{
    [DependencyName("CreateResponse")]
    public sealed class CreateResponse : HandlerBase<OrderRequestParameter, OrderRequestResult>
    {
        public override int Order
        {
            get { return 1200; }
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            // Any non-blank ErrorMessage, such as the one set by CreateCustomerOrder's fatal path,
            // yields code 500.
            string xml = result.ErrorMessage.IsBlank() ? GetXml("200", "OK") : GetXml("500", result.ErrorMessage);

            // The same text is kept on the stored request and returned to the caller through
            // result.Xml.
            result.PunchOutOrderRequest.OrderResponse = xml;

            result.Xml = xml;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static string GetXml(string code, string message)
        {
            var sb = new StringBuilder();
            var responseWriter = XmlWriter.Create(sb, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = false, Encoding = Encoding.UTF8 });

            responseWriter.WriteDocType("cXML", null, "http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd", null);
            responseWriter.WriteStartElement("cXML");
            responseWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            // The payloadID joins the current tick count and the request host with "@"; for
            // example, ticks 1234 and host h give "1234@h".
            responseWriter.WriteAttributeString("payloadID", DateTimeProvider.Current.Now.Ticks + "@" + HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host);
            // The date, time and offset all come from DateTimeProvider's Now.
            responseWriter.WriteAttributeString("timestamp", DateTimeProvider.Current.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTimeProvider.Current.Now.ToString("%K"));
            responseWriter.WriteStartElement("Response");

            responseWriter.WriteStartElement("Status");
            responseWriter.WriteAttributeString("code", code);
            responseWriter.WriteAttributeString("message", message);
            responseWriter.WriteEndElement();

            // These calls close Response and then cXML. Flush and Close push the writer's buffered
            // output into the StringBuilder before it is read.
            responseWriter.WriteEndElement();
            responseWriter.WriteEndElement();
            responseWriter.Flush();
            responseWriter.Close();

            return sb.ToString();
        }
    }
}
