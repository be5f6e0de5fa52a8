/*
 * Turns the raw XML of a PunchOut setup request into a new, unsaved PunchOutSession.
 * CreatePunchOutSessionFromXml loads the document once and reads into the entity the header
 * credentials, buyer cookie, return URL, ship-to address and operation mode. It then hands the
 * same document to ParseExtrinsics and to the item-in parser, and each of them adds child records
 * to the session. A missing element does not stop parsing here; in the setup request service the
 * format validator runs before this parser.
 */
using Jalnotec.Core.Interfaces.Dependency;
namespace Jalnotec.PunchOut.HttpHandlers
{
    using System;
    using System.Linq;
    using System.Xml;

    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutSetupRequestParser : IPunchOutSetupRequestParser, IDependency
    {
        #region Fields

        /// <summary>
        /// Reads text, attributes and inner XML from the loaded document by path.
        /// </summary>
        protected readonly IXmlHelper XmlHelper;

        /// <summary>
        /// Adds the request's item-in lines to the session and returns the session to use
        /// afterwards.
        /// </summary>
        protected readonly IPunchOutSetupRequestItemInParser ItemInParser;

        protected readonly IArgumentContract ArgumentContract;

        /// <summary>
        /// Attaches each parsed extrinsic to the session.
        /// </summary>
        protected readonly IPunchOutSessionUtilities PunchOutSessionUtilities;

        #endregion

        #region Constructors

        public PunchOutSetupRequestParser(
            IXmlHelper xmlHelper,
            IPunchOutSetupRequestItemInParser itemInParser,
            IArgumentContract argumentContract, 
            IPunchOutSessionUtilities punchOutSessionUtilites)
        {
            // ArgumentContract is stored before use because the null checks below run through it;
            // it is not itself checked.
            this.ArgumentContract = argumentContract;
            this.ArgumentContract
                .AssertNotNull(xmlHelper, "xmlHelper")
                .AssertNotNull(itemInParser, "itemInParser")
                .AssertNotNull(punchOutSessionUtilites, "punchOutSessionUtilites");

            this.XmlHelper = xmlHelper;
            this.ItemInParser = itemInParser;
            this.PunchOutSessionUtilities = punchOutSessionUtilites;
        }

        #endregion

        #region Methods

        /// <summary>
        /// currentDomain is copied to Domain unchanged. The returned session has no user profile or
        /// customer order yet; the setup request service adds those on the create path.
        /// </summary>
        public virtual PunchOutSession CreatePunchOutSessionFromXml(string punchOutSetupRequest, string currentDomain)
        {
            var xmlDocument = this.XmlHelper.CreateXmlDocument(punchOutSetupRequest);

            // SharedSecret goes into SecretWord as plain text, while the stored Sender node XML is
            // passed through ScrubSharedSecretFromXml first. The To and From nodes keep their full
            // inner XML. ShipToAddressId and ShipToIsoCountryCode come from attributes, not
            // element text.
            var punchOutSession = new PunchOutSession
                                      {
                                          FromIdentity = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Header/From/Credential/Identity"),
                                          ToIdentity = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Header/To/Credential/Identity"),
                                          SenderIdentity = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Header/Sender/Credential/Identity"),
                                          SecretWord = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Header/Sender/Credential/SharedSecret"),
                                          FromUserAgent = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Header/Sender/UserAgent"),
                                          BuyerCookie = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/BuyerCookie"),
                                          BrowserFormPost = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/BrowserFormPost"),
                                          PunchOutSessionMode = this.ParsePunchOutMode(xmlDocument).ToString(),
                                          Domain = currentDomain,
                                          ToIdentityNode = this.XmlHelper.GetInnerXmlFromNode(xmlDocument, "cXML/Header/To"),
                                          FromIdentityNode = this.XmlHelper.GetInnerXmlFromNode(xmlDocument, "cXML/Header/From"),
                                          SenderIdentityNode = this.XmlHelper.ScrubSharedSecretFromXml(this.XmlHelper.GetInnerXmlFromNode(xmlDocument, "cXML/Header/Sender")),
                                          ShipToName = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/Name"),
                                          ShipToDeliverTo = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/DeliverTo"),
                                          ShipToStreet = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/Street"),
                                          ShipToCity = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/City"),
                                          ShipToState = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/State"),
                                          ShipToPostalCode = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/PostalCode"),
                                          ShipToCountry = this.XmlHelper.GetInnerTextFromNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/Country"),
                                          ShipToAddressId = this.XmlHelper.GetPropertyFromNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address", "addressID"),
                                          ShipToIsoCountryCode = this.XmlHelper.GetPropertyFromNode(xmlDocument, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/Country", "isoCountryCode"),
                                      };

            // Extrinsics are added before item-ins, and both read the same loaded document, so the
            // XML is parsed only once.
            this.ParseExtrinsics(punchOutSession, xmlDocument);

            // The item-in parser's return value replaces the local reference, so the caller
            // receives whatever session it returns.
            punchOutSession = this.ItemInParser.ParseItemsIns(punchOutSession, xmlDocument);
            return punchOutSession;
        }

        /// <summary>
        /// Reads the operation attribute of PunchOutSetupRequest and converts it to the enum,
        /// ignoring case; for example operation="create" gives Create. The service stores the
        /// result as the enum name.
        /// </summary>
        protected virtual PunchOutSessionMode ParsePunchOutMode(XmlDocument xml)
        {
            this.ArgumentContract.AssertNotNull(xml, "xml");
            var punchOutRequestNode = xml.SelectSingleNode("cXML/Request/PunchOutSetupRequest");

            var punchOutSessionMode = PunchOutSessionMode.Unknown;

            if (punchOutRequestNode != null)
            {
                // A missing attribute becomes an empty string, which fails to parse. On failure
                // Enum.TryParse sets the out value to the enum's default value, and it also
                // accepts numeric strings.
                Enum.TryParse(punchOutRequestNode.Attributes?["operation"]?.InnerText ?? string.Empty, true, out punchOutSessionMode);
            }

            return punchOutSessionMode;
        }

        /// <summary>
        /// Copies each Extrinsic element under PunchOutSetupRequest into a PunchOutSessionExtrinsic
        /// on the session.
        /// </summary>
        protected virtual void ParseExtrinsics(PunchOutSession punchOutSession, XmlDocument xml)
        {
            var extrinsicNodeList = xml.SelectNodes("cXML/Request/PunchOutSetupRequest/Extrinsic");
            if (extrinsicNodeList == null)
            {
                return;
            }

            // The extrinsic name is the value of the element's first attribute, whatever that
            // attribute is called, or empty when it has none. The value is the inner XML, so
            // nested markup is kept as text. The projection is lazy and runs during the loop
            // below.
            var extrinsics = extrinsicNodeList.Cast<XmlNode>().Select(
                node =>
                    new PunchOutSessionExtrinsic
                        {
                            Name = (node.Attributes != null) ? (node.Attributes.Count > 0) ? node.Attributes[0].Value : string.Empty : string.Empty,
                            Value = node.InnerXml
                        });

            // Repeated names are passed on as they are; how they are handled is up to
            // AddPunchOutSessionExtrisic.
            foreach (var punchOutSessionExtrinsic in extrinsics)
            {
                this.PunchOutSessionUtilities.AddPunchOutSessionExtrisic(punchOutSession, punchOutSessionExtrinsic);
            }
        }
        #endregion
    }
}
