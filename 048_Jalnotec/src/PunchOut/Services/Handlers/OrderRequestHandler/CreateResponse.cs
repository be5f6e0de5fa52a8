/*
 * Builds the cXML status reply for an order request and stores it both on the order request entity
 * and on the result. A blank ErrorMessage yields status 200 with message OK; any other value
 * yields 500 with the error text as the message. The document has a cXML root with language,
 * payload id and timestamp attributes, wrapping a Response element that holds one Status element.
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
            get
            {
                return 1200;
            }
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            // Example: a fatal message of "Product not found" from an earlier handler gives code
            // 500 and that text in the Status message attribute.
            string xml = result.ErrorMessage.IsBlank() ? GetXml("200", "OK") : GetXml("500", result.ErrorMessage);

            // result.PunchOutOrderRequest must be non-null here, or this assignment throws.
            result.PunchOutOrderRequest.OrderResponse = xml;
            result.Xml = xml;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static string GetXml(string code, string message)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The writer fills stringBuilder, which is read only after Flush and Close at the end.
            XmlWriter xmlWriter = XmlWriter.Create(new Utf8StringWriter(stringBuilder), new XmlWriterSettings()
            {
                Indent = true,
                OmitXmlDeclaration = false,
                Encoding = Encoding.UTF8
            });

            xmlWriter.WriteDocType("cXML", null, "http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd", null);

            xmlWriter.WriteStartElement("cXML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            // The payload id joins the clock's tick count and the current request's host with an
            // at sign, so it changes with every tick.
            xmlWriter.WriteAttributeString("payloadID", DateTimeProvider.Current.Now.Ticks + "@" + HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host);
            // The clock part and the offset suffix both come from DateTimeProvider's Now.
            xmlWriter.WriteAttributeString("timestamp", DateTimeProvider.Current.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTimeProvider.Current.Now.ToString("%K"));
            // The three WriteEndElement calls below close Status, Response and cXML in that order.
            xmlWriter.WriteStartElement("Response");

            xmlWriter.WriteStartElement("Status");
            xmlWriter.WriteAttributeString("code", code);
            xmlWriter.WriteAttributeString("message", message);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.Flush();
            xmlWriter.Close();

            return stringBuilder.ToString();
        }
    }
}
