/*
 * Answers a cXML profile transaction request with a fixed ProfileResponse that tells the buyer
 * where to send setup and order requests. Execute only stores the XML from GetXml on the result
 * and passes on. GetXml writes a 200 OK status and an effective date. It also writes two
 * Transaction entries whose URLs are built from the host of the current request, and the order
 * request entry also lists its supported options.
 */
namespace Jalnotec.PunchOut.Services.Handlers.ProfileTransactionRequestHandler
{
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.PunchOut.Services.Results;
    using System;
    using System.Text;
    using System.Xml;

    [DependencyName("CreateResponse")]
    public sealed class CreateResponse : HandlerBase<ProfileTransactionRequestParameter, ProfileTransactionRequestResult>
    {
        /// <summary>
        /// Order 800 is above the 700 of ValidateCredentials in the same folder.
        /// </summary>
        public override int Order => 800;

        public override ProfileTransactionRequestResult Execute(IUnitOfWork unitOfWork, ProfileTransactionRequestParameter parameter, ProfileTransactionRequestResult result)
        {
            result.Xml = GetXml();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static string GetXml()
        {
            var stringBuilder = new StringBuilder();

            // Output collects in stringBuilder, which is returned once the writer has been closed.
            var xmlWriter = XmlWriter.Create(
                new Utf8StringWriter(stringBuilder),
                new XmlWriterSettings
                {
                    Indent = true,
                    OmitXmlDeclaration = false,
                    Encoding = Encoding.UTF8
                });

            // Start Xml
            xmlWriter.WriteDocType("cXML", null, "http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd", null);
            xmlWriter.WriteStartElement("cXML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            // payloadID is the clock's tick count joined to the request host, in the form
            // ticks@host.
            xmlWriter.WriteAttributeString("payloadID", DateTimeProvider.Current.Now.Ticks.ToString() + "@" + HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host);
            // The clock part and the offset suffix both come from DateTimeProvider's Now.
            xmlWriter.WriteAttributeString("timestamp", DateTimeProvider.Current.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTimeProvider.Current.Now.ToString("%K"));

            // Response
            xmlWriter.WriteStartElement("Response");

            // Status
            xmlWriter.WriteStartElement("Status");
            // The status is always 200 OK, because nothing in this handler chooses another code.
            xmlWriter.WriteAttributeString("code", "200");
            xmlWriter.WriteAttributeString("text", "OK");

            // End Status
            xmlWriter.WriteEndElement();

            // ProfileResponse
            xmlWriter.WriteStartElement("ProfileResponse");
            // effectiveDate is the time of this response, written in the same seconds-plus-offset
            // format as timestamp.
            xmlWriter.WriteAttributeString("effectiveDate", DateTimeProvider.Current.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTimeProvider.Current.Now.ToString("%K"));

            // Transactions
            xmlWriter.WriteStartElement("Transaction");
            xmlWriter.WriteAttributeString("requestName", "PunchOutSetupRequest");
            // Both URLs take only the host from the request URL and fix the scheme as https. Each
            // path names the endpoint for that request type.
            xmlWriter.WriteElementString("URL", "https://" + HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host + "/api/v1/punchout/setuprequest");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("Transaction");
            xmlWriter.WriteAttributeString("requestName", "OrderRequest");
            xmlWriter.WriteElementString("URL", "https://" + HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host + "/api/v1/punchout/orderrequest");
            // Support parameters
            xmlWriter.WriteStartElement("Option");
            xmlWriter.WriteAttributeString("name", "attachments");
            xmlWriter.WriteValue("no");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("Option");
            xmlWriter.WriteAttributeString("name", "changes");
            xmlWriter.WriteValue("yes");
            xmlWriter.WriteEndElement();
            // End Transaction
            xmlWriter.WriteEndElement();

            // End ProfileResponse
            xmlWriter.WriteEndElement();

            // End Response
            xmlWriter.WriteEndElement();

            // End Xml
            xmlWriter.WriteEndElement();

            // Closing the writer completes its output into stringBuilder before the builder is
            // read.
            xmlWriter.Flush();
            xmlWriter.Close();

            return stringBuilder.ToString();
        }
    }
}
