/*
 * Builds a small XML status document for the current request. The root element is XML with an
 * en-US xml:lang attribute. It holds a Session element with IsAlive, which is always "true", and
 * IsPunchOutSession, which comes from the shared punch-out session provider. The document is
 * written into a StringBuilder and returned as text.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System.Text;
    using System.Web;
    using System.Xml;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutSessionStateService : IPunchOutSessionStateService
    {
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;

        public PunchOutSessionStateService(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        public virtual string HandlePunchOutSessionStateRequest(HttpContext httpContext)
        {
            var stringBuilder = new StringBuilder();
            // The writer fills the StringBuilder, so the result is a string and not a byte stream.
            var writer = XmlWriter.Create(stringBuilder,
                                          new XmlWriterSettings
                                          {
                                              Indent = true,
                                              OmitXmlDeclaration = false,
                                              Encoding = Encoding.UTF8
                                          });

            writer.WriteDocType("XML", null, "1.0", null);
            writer.WriteStartElement("XML");

            // This must follow WriteStartElement("XML") directly so that xml:lang lands on the
            // root element.
            writer.WriteAttributeString("xml", "lang", "", "en-US");
            writer.WriteStartElement("Session");

            writer.WriteElementString("IsAlive", "true");
            // bool.ToString gives "True" or "False" with a capital letter, while IsAlive is
            // written as lower-case "true".
            writer.WriteElementString(
                "IsPunchOutSession",
                this.CurrentPunchOutSessionProvider.HasPunchOutSession().ToString());

            writer.WriteEndElement();
            writer.WriteEndElement();

            // Flush and Close run before the builder is read, so no buffered output is left out of
            // the returned string.
            writer.Flush();
            writer.Close();

            return stringBuilder.ToString();
        }
    }
}
