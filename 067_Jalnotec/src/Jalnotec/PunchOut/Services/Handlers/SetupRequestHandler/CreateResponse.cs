/*
 * Final setup step. It saves the unit of work, builds the cXML PunchOutSetupResponse holding the
 * start-page URL for the session, and keeps that XML both on result.Xml and on the stored setup
 * request. Save runs before the XML is built, and the session id is read through
 * result.PunchOutSetupRequest.PunchOutSession. At Order 1200 it is the last of the setup handlers
 * in this folder.
 */
using System;
using System.Text;
using System.Xml;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName(nameof(CreateResponse))]
    public sealed class CreateResponse : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        public override int Order
        {
            get { return 1200; }
        }


        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter, SetupRequestResult result)
        {
            unitOfWork.Save();

            result.Xml = GetXml(result.PunchOutSetupRequest.PunchOutSession.Id);

            // The stored setup request keeps a copy of the exact XML that is returned.
            result.PunchOutSetupRequest.SetupRequestResponse = result.Xml;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Writes the document into a StringBuilder with indenting and an XML declaration. The
        /// structure is cXML, then Response, which holds Status (code 200, text success) and
        /// PunchOutSetupResponse, which holds StartPage and its URL.
        /// </summary>
        private static string GetXml(Guid punchOutSessionId)
        {
            var stringBuilder = new StringBuilder();
            var settings = new XmlWriterSettings
            {
                Indent = true,
                OmitXmlDeclaration = false,
                Encoding = Encoding.UTF8
            };
            var xmlDocument = XmlWriter.Create(stringBuilder, settings);

            xmlDocument.WriteDocType("cXML", null, "http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd", null);
            xmlDocument.WriteStartElement("cXML");
            xmlDocument.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            // payloadID is the current tick count, an @ sign and the request host, so ticks 123 on
            // host h give 123@h.
            xmlDocument.WriteAttributeString("payloadID", $"{DateTimeProvider.Current.Now.Ticks}@{HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host}");
            xmlDocument.WriteAttributeString("timestamp", $"{DateTime.UtcNow:yyyy-MM-ddTHH:mm:ss}{DateTimeProvider.Current.Now.ToString("%K")}");
            xmlDocument.WriteStartElement("Response");
            xmlDocument.WriteStartElement("Status");
            xmlDocument.WriteAttributeString("code", "200");
            xmlDocument.WriteAttributeString("text", "success");
            xmlDocument.WriteEndElement();
            xmlDocument.WriteStartElement("PunchOutSetupResponse");
            xmlDocument.WriteStartElement("StartPage");
            // The start page always uses https on the request host and points at the session
            // request endpoint, with the session Guid in the punchoutsessionid query parameter.
            // GetPunchOutSession later loads that id.
            xmlDocument.WriteElementString("URL", $"https://{$"{HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host}/api/v1/punchout/sessionrequest?punchoutsessionid={punchOutSessionId}"}");
            xmlDocument.WriteEndElement();
            xmlDocument.WriteEndElement();
            xmlDocument.WriteEndElement();
            xmlDocument.WriteEndElement();
            // Flush and Close finish the writer's output before the builder is read.
            xmlDocument.Flush();
            xmlDocument.Close();

            return stringBuilder.ToString();
        }
    }
}
