/*
 * Answers a profile transaction request with a fixed cXML ProfileResponse and stores it in
 * result.Xml. The document reports status 200 OK and advertises two transactions,
 * PunchOutSetupRequest and OrderRequest. Their URLs are built from the current request's host
 * under the api/v1/punchout path, and the order request declares options for attachments ("no")
 * and changes ("yes"). Nothing from the incoming request is used.
 */
using System;
using System.Text;
using System.Xml;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Utilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Data.Repositories.Parameters;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.ProfileTransactionRequestHandler
{
    [DependencyName("CreateResponse")]
    public sealed class CreateResponse : HandlerBase<ProfileTransactionRequestParameter, ProfileTransactionRequestResult>
    {
        public override int Order => 800;

        public override ProfileTransactionRequestResult Execute(IUnitOfWork unitOfWork, ProfileTransactionRequestParameter parameter, ProfileTransactionRequestResult result)
        {
            result.Xml = GetXml();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static string GetXml()
        {
            StringBuilder stringBuilder = new StringBuilder();
            XmlWriter xmlWriter = XmlWriter.Create(new Utf8StringWriter(stringBuilder), new XmlWriterSettings
            {
                Indent = true,
                OmitXmlDeclaration = false,
                Encoding = Encoding.UTF8
            });

            xmlWriter.WriteDocType("cXML", null, "http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd", null);
            xmlWriter.WriteStartElement("cXML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            // payloadID pairs the current tick count with the request host, as in the PunchOut
            // order message.
            xmlWriter.WriteAttributeString("payloadID", $"{DateTimeProvider.Current.Now.Ticks}@{HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host}");
            // The clock part and the "%K" offset both come from DateTimeProvider's local time.
            xmlWriter.WriteAttributeString("timestamp", $"{DateTimeProvider.Current.Now:yyyy-MM-ddTHH:mm:ss}{DateTimeProvider.Current.Now.ToString("%K")}");
            xmlWriter.WriteStartElement("Response");
            xmlWriter.WriteStartElement("Status");
            xmlWriter.WriteAttributeString("code", "200");
            xmlWriter.WriteAttributeString("text", "OK");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("ProfileResponse");
            // effectiveDate uses the same local time-plus-offset format as the timestamp, from a
            // fresh read of the clock.
            xmlWriter.WriteAttributeString("effectiveDate", $"{DateTimeProvider.Current.Now:yyyy-MM-ddTHH:mm:ss}{DateTimeProvider.Current.Now.ToString("%K")}");
            xmlWriter.WriteStartElement("Transaction");
            xmlWriter.WriteAttributeString("requestName", "PunchOutSetupRequest");
            // The scheme is always https, whatever scheme the incoming request used; only the host
            // is taken from it.
            xmlWriter.WriteElementString("URL", $"https://{HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host}/api/v1/punchout/setuprequest");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("Transaction");
            xmlWriter.WriteAttributeString("requestName", "OrderRequest");
            xmlWriter.WriteElementString("URL", $"https://{HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host}/api/v1/punchout/orderrequest");
            // The Option elements sit inside the OrderRequest Transaction, before it is closed.
            xmlWriter.WriteStartElement("Option");
            xmlWriter.WriteAttributeString("name", "attachments");
            xmlWriter.WriteValue("no");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("Option");
            xmlWriter.WriteAttributeString("name", "changes");
            xmlWriter.WriteValue("yes");
            xmlWriter.WriteEndElement();
            // These four closes end Transaction, ProfileResponse, Response and cXML in
            // that order; adding an element means adding its close at the matching depth.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            // Flushing and closing before reading the builder makes sure all buffered output has
            // reached it.
            xmlWriter.Flush();
            xmlWriter.Close();

            return stringBuilder.ToString();
        }
    }
}
