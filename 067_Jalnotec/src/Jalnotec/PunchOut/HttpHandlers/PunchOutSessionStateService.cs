/*
 * Reports session state as a small XML document. IsAlive is always "true", and IsPunchOutSession
 * comes from the current punch-out session provider.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
    using System.Text;
    using System.Web;
    using System.Xml;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutSessionStateService : IPunchOutSessionStateService, IDependency
    {
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;

        public PunchOutSessionStateService(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        /// <summary>
        /// Handles the punch out session state request.
        /// </summary>
        /// <param name="httpContext">The HTTP context.</param>
        /// <returns>
        /// The result.
        /// </returns>
        public virtual string HandlePunchOutSessionStateRequest(HttpContext httpContext)
        {
            var output = new StringBuilder();

            var xmlWriter = XmlWriter.Create(
                new Utf8StringWriter(output),
                new XmlWriterSettings
                    {
                        Indent = true,
                        OmitXmlDeclaration = false,
                        Encoding = Encoding.UTF8,
                    });

            // The DOCTYPE and root element are both "XML", with "1.0" as the system identifier.
            xmlWriter.WriteDocType("XML", null, "1.0", null);
            xmlWriter.WriteStartElement("XML");
            xmlWriter.WriteAttributeString("xml", "lang", string.Empty, "en-US");
            xmlWriter.WriteStartElement("Session");

            xmlWriter.WriteElementString("IsAlive", "true");
            // bool.ToString() gives "True" or "False" with a capital letter, unlike the lower-case
            // "true" written for IsAlive.
            xmlWriter.WriteElementString("IsPunchOutSession", this.CurrentPunchOutSessionProvider.HasPunchOutSession().ToString());

            xmlWriter.WriteEndElement(); // </Session>
            xmlWriter.WriteEndElement(); // </XML>

            xmlWriter.Flush();
            xmlWriter.Close();

            return output.ToString();
        }
    }
}
