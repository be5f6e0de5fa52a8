/*
 * Reads the raw request body as UTF-8 text and sends cXML back as a UTF-8 XML response with status
 * 200, for the punch-out HTTP handlers that derive from this class. WriteXmlResponse clears the
 * response before writing and then ends the request, so anything written earlier is dropped and
 * later pipeline steps are skipped. CreateUnhandledExceptionCxmlMessage builds the cXML error
 * document that the setup and order handlers send when their processing throws.
 */
using System;
using System.Text;
using System.Web;
using System.Xml;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Providers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers.Http
{
    public abstract partial class PunchOutHandlerBase
    {
        /// <summary>
        /// Returning false tells ASP.NET not to reuse a handler instance for later requests.
        /// </summary>
        public virtual bool IsReusable => false;

        protected virtual void SetResponseTypeAsXml(HttpContext context)
        {
            // Clear drops any body output already buffered, so only the XML written next is sent.
            context.Response.Clear();
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.Charset = "UTF-8";
            // Status 200 is set even for the error document, whose 500 code sits inside the cXML
            // Status element.
            context.Response.StatusCode = 200;
        }

        protected virtual void WriteXmlResponse(HttpContext context, string response)
        {
            // A null response becomes an empty body rather than failing the write.
            var finalResponse = response ?? string.Empty;

            this.SetResponseTypeAsXml(context);
            context.Response.Write(finalResponse);
            // CompleteRequest skips the remaining pipeline events and goes to EndRequest, so
            // everything must be written before this call.
            context.ApplicationInstance.CompleteRequest();
        }

        public virtual string GetCXmlFromRequest(HttpContext context)
        {
            // TotalBytes is the full body length, so the whole body is read in one call and
            // decoded as UTF-8 whatever charset the client declared.
            return Encoding.UTF8.GetString(context.Request.BinaryRead(context.Request.TotalBytes));
        }

        protected virtual string CreateUnhandledExceptionCxmlMessage(string domain = "", string messageNode= "")
        {
            var stringBuilder = new StringBuilder();
            var xmlWriter = XmlWriter.Create(new Utf8StringWriter(stringBuilder), new XmlWriterSettings { Indent = true, OmitXmlDeclaration = false, Encoding = Encoding.UTF8 });

            xmlWriter.WriteDocType("cXML", null, PunchOutConstants.CxmlVersion, null);

            xmlWriter.WriteStartElement("cXML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            // The payloadID is the current tick count, an @ and the request host, for example
            // 638000000000000000 and host h give "638000000000000000@h".
            xmlWriter.WriteAttributeString("payloadID", DateTimeProvider.Current.Now.Ticks + "@" + domain);
            // The time and its offset suffix both come from DateTimeProvider's local Now.
            xmlWriter.WriteAttributeString("timestamp", DateTimeProvider.Current.Now.ToString("yyyy-MM-ddTHH:mm:ss") + DateTimeProvider.Current.Now.ToString("%K"));

            xmlWriter.WriteStartElement("Response");

            xmlWriter.WriteStartElement("Status");
            xmlWriter.WriteAttributeString("code", "500");
            // Callers choose the attribute name: the order handler passes "message" and the setup
            // handler passes "text".
            xmlWriter.WriteAttributeString(messageNode, "Unhandled Exception");
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            // Flush and Close must run before ToString, or end tags still held in the writer would
            // be missing from the returned string.
            xmlWriter.Flush();
            xmlWriter.Close();

            return stringBuilder.ToString();
        }

    }
}
