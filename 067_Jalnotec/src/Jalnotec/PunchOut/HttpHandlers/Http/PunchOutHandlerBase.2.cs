using System;
using System.Text;
using System.Web;
using System.Xml;

using Jalnotec.Core.Services;

namespace JalnoTec.PunchOut.HttpHandlers.Http
{
	public abstract class PunchOutHandlerBase
	{
		/// <summary>Enables processing of HTTP Web requests.</summary>
		/// <returns>true if the <see cref="T:System.Web.IHttpHandler"/> instance is reusable; false if it is not.</returns>
		public virtual bool IsReusable => false;

		protected virtual void SetResponseTypeAsXml(HttpContext context)
		{
			context.Response.Clear();
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.Charset = @"UTF-8";
			context.Response.StatusCode = 200;
		}

		protected virtual void WriteXmlResponse(HttpContext context, string response)
		{
			var buffer = response ?? string.Empty;
			SetResponseTypeAsXml(context);
			context.Response.Write(buffer);
			// CompleteRequest skips the remaining pipeline events, so nothing later in the
			// pipeline adds to the cXML body.
			context.ApplicationInstance.CompleteRequest();
		}

		public virtual string UrlDecodeHttpRequest(HttpContext context)
		{
			// The whole body is read as UTF-8 and then URL-decoded, so a literal '+' or '%' in the
			// cXML is decoded too.
			return context.Server.UrlDecode(Encoding.UTF8.GetString(context.Request.BinaryRead(context.Request.TotalBytes)));
		}

		protected virtual string CreateUnhandledExceptionCxmlMessage(string domain = "", string messageNode = "")
		{
			var stringBuilder = new StringBuilder();

			var xmlWriterSettings = new XmlWriterSettings
			{
				Indent = true,
				OmitXmlDeclaration = false,
				Encoding = Encoding.UTF8
			};

			var xmlWriter = XmlWriter.Create(stringBuilder, xmlWriterSettings);

			// The DOCTYPE points at the cXML DTD in PunchOutConstants.CxmlVersion.
			xmlWriter.WriteDocType("cXML", null, PunchOutConstants.CxmlVersion, null);

			xmlWriter.WriteStartElement("cXML");
			xmlWriter.WriteAttributeString("xml", "lang", "", "en-US");
			xmlWriter.WriteAttributeString("payloadID", DateTimeProvider.Current.Now.Ticks + "@" + domain);
			xmlWriter.WriteAttributeString("timestamp", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss") + DateTimeProvider.Current.Now.ToString("%K"));

			xmlWriter.WriteStartElement("Response");
			xmlWriter.WriteStartElement("Status");
			xmlWriter.WriteAttributeString("code", "500");
			// messageNode names the Status attribute that holds the text; callers pass "message"
			// or "text".
			xmlWriter.WriteAttributeString(messageNode, "Unhandled Exception");
			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndElement();

			xmlWriter.WriteEndElement();

			xmlWriter.Flush();
			xmlWriter.Close();

			return stringBuilder.ToString();
		}
	}
}
