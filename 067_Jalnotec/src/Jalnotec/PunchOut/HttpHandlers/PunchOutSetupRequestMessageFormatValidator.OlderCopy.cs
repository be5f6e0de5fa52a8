/*
 * Checks that a cXML punch-out setup request document contains the header credential, sender and
 * request nodes it depends on. The SetResults override passes the outcome of each
 * XmlHelper.HasNode path lookup to AddValidationResult, which is inherited from
 * PunchOutMessageFormatValidator.
 */
using JalnoTec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using System.Xml;

namespace JalnoTec.PunchOut.HttpHandlers
{
    public class PunchOutSetupRequestMessageFormatValidator : PunchOutMessageFormatValidator, IPunchOutSetupRequestMessageFormatValidator, IDependency
    {
        #region Constructors

        /// <summary>
        /// Both dependencies go straight to the base constructor, and this class keeps no state of
        /// its own.
        /// </summary>
        public PunchOutSetupRequestMessageFormatValidator(IXmlHelper xmlHelper, IArgumentContract argumentContract) : base(xmlHelper, argumentContract)
        {
        }

        #endregion

        #region Functions

        /// <summary>
        /// Each path starts at the cXML root element, and each call adds one result in the order
        /// written.
        /// </summary>
        protected override void SetResults(XmlDocument xmlDocument)
        {
            AddValidationResult(XmlHelper.HasNode(xmlDocument, @"cXML/Header/From/Credential/Identity"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, @"cXML/Header/To/Credential/Identity"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, @"cXML/Header/Sender/Credential/Identity"));
            // The shared secret is checked only under the Sender credential, not under the From or
            // To credentials.
            AddValidationResult(XmlHelper.HasNode(xmlDocument, @"cXML/Header/Sender/Credential/SharedSecret"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, @"cXML/Header/Sender/UserAgent"));
            // BuyerCookie and BrowserFormPost are looked up under Request/PunchOutSetupRequest,
            // not under Header.
            AddValidationResult(XmlHelper.HasNode(xmlDocument, @"cXML/Request/PunchOutSetupRequest/BuyerCookie"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, @"cXML/Request/PunchOutSetupRequest/BrowserFormPost"));

            AddValidationResult(XmlHelper.HasNode(xmlDocument, @"cXML/Header/From/Credential/Identity"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, @"cXML/Header/From/Credential/Identity"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, @"cXML/Header/From/Credential/Identity"));
            AddValidationResult(XmlHelper.HasNode(xmlDocument, @"cXML/Header/From/Credential/Identity"));
        }

        #endregion
    }
}
