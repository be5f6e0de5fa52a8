/*
 * Saves the unit of work and builds the cXML PunchOutSetupResponse that the caller gets back. The
 * response holds a start-page URL carrying the session id. The XML is written both to the result
 * and to the stored setup request.
 */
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

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName("CreateResponse")]
    public sealed class CreateResponse : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        public override int Order
        {
            get { return 1200; }
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter, SetupRequestResult result)
        {
            // Save runs before the XML is built, so the pending changes of the handlers at lower
            // Orders are saved by the time the response is created.
            unitOfWork.Save();
            // The id is read through the setup request's PunchOutSession link, so that link must
            // be set before this handler runs.
            result.Xml = GetXml(result.PunchOutSetupRequest.PunchOutSession.Id);
            result.PunchOutSetupRequest.SetupRequestResponse = result.Xml;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static string GetXml(Guid punchOutSessionId)
        {
            var stringBuilder = new StringBuilder();
            // UTF-8 is set on the writer together with a UTF-8 string writer, so the declaration
            // and the text agree.
            var xmlWriter = XmlWriter.Create(new Utf8StringWriter(stringBuilder), new XmlWriterSettings()
            {
                Indent = true,
                OmitXmlDeclaration = false,
                Encoding = Encoding.UTF8,
            });

            xmlWriter.WriteDocType("cXML", null, "http://xml.cxml.org/schemas/cXML/1.2.014/cXML.dtd", null);
            xmlWriter.WriteStartElement("cXML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            // payloadID is the current time in ticks, then "@", then the request host.
            xmlWriter.WriteAttributeString("payloadID", DateTimeProvider.Current.Now.Ticks + "@" + HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host);
            // The time is DateTimeProvider's current time, followed by its "%K" offset.
            xmlWriter.WriteAttributeString("timestamp", DateTimeProvider.Current.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTimeProvider.Current.Now.ToString("%K"));

            // Status code 200 with text "success" is always written; this handler writes no other
            // status.
            xmlWriter.WriteStartElement("Response");
            xmlWriter.WriteStartElement("Status");
            xmlWriter.WriteAttributeString("code", "200");
            xmlWriter.WriteAttributeString("text", "success");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("PunchOutSetupResponse");
            xmlWriter.WriteStartElement("StartPage");
            // The start page always uses https and the request's host, and points to the session
            // request endpoint with the new session's id as the punchoutsessionid query value.
            xmlWriter.WriteElementString("URL", $"https://{HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host}/api/v1/punchout/sessionrequest?punchoutsessionid={punchOutSessionId}");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.Flush();
            xmlWriter.Close();

            return stringBuilder.ToString();
        }
    }
}
