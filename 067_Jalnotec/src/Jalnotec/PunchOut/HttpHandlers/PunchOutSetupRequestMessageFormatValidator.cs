/*
 * Checks that an incoming PunchOut setup request cXML contains every element the parser later
 * reads for credentials, user agent, buyer cookie and return address. The base validator drives
 * the check and calls SetResults with the parsed document, and this subclass only supplies the
 * list of required paths.
 */
using Jalnotec.Core.Interfaces.Dependency;
namespace Jalnotec.PunchOut.HttpHandlers
{
    using Jalnotec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutSetupRequestMessageFormatValidator : PunchOutMessageFormatValidator, IPunchOutSetupRequestMessageFormatValidator, IDependency
    {
        /// <summary>
        /// Both dependencies go straight to the base class, which holds them and exposes the
        /// XmlHelper used below.
        /// </summary>
        public PunchOutSetupRequestMessageFormatValidator(IXmlHelper xmlHelper, IArgumentContract argumentContract)
            : base(xmlHelper, argumentContract)
        {
        }

        protected override void SetResults(System.Xml.XmlDocument xmlDocument)
        {
            // Each call records whether one path, read from the document root, is present; ShipTo
            // and Extrinsic elements are not required here even though the parser reads them.
            this.AddValidationResult(this.XmlHelper.HasNode(xmlDocument, "cXML/Header/From/Credential/Identity"));
            this.AddValidationResult(this.XmlHelper.HasNode(xmlDocument, "cXML/Header/To/Credential/Identity"));
            this.AddValidationResult(this.XmlHelper.HasNode(xmlDocument, "cXML/Header/Sender/Credential/Identity"));
            this.AddValidationResult(this.XmlHelper.HasNode(xmlDocument, "cXML/Header/Sender/Credential/SharedSecret"));
            this.AddValidationResult(this.XmlHelper.HasNode(xmlDocument, "cXML/Header/Sender/UserAgent"));
            this.AddValidationResult(this.XmlHelper.HasNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/BuyerCookie"));
            this.AddValidationResult(this.XmlHelper.HasNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/BrowserFormPost"));

            this.AddValidationResult(this.XmlHelper.HasNode(xmlDocument, "cXML/Header/From/Credential/Identity"));
            this.AddValidationResult(this.XmlHelper.HasNode(xmlDocument, "cXML/Header/From/Credential/Identity"));
            this.AddValidationResult(this.XmlHelper.HasNode(xmlDocument, "cXML/Header/From/Credential/Identity"));
            this.AddValidationResult(this.XmlHelper.HasNode(xmlDocument, "cXML/Header/From/Credential/Identity"));
        }
    }
}
