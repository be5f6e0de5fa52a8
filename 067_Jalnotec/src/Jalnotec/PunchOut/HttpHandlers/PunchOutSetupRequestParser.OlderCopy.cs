/*
 * Turns a cXML punch-out setup request string into a new, unsaved PunchOutSession. It reads header
 * identities, the shared secret, the buyer cookie, the return post address and ship-to details
 * through XPath paths that start at the root cXML element. It also keeps the raw inner XML of the
 * To, From and Sender headers. Extrinsics are copied next, and then the item parser adds the
 * requested items. That parser reads the mode set here, so the mode must be filled in first.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    using System.Xml;

    public class PunchOutSetupRequestParser : IPunchOutSetupRequestParser
    {
        protected readonly IXmlHelper XmlHelper;
        protected readonly IPunchOutSetupRequestItemInParser ItemInParser;
        protected readonly IArgumentContract ArgumentContract;

        public PunchOutSetupRequestParser(IXmlHelper xmlHelper, IPunchOutSetupRequestItemInParser itemInParser, IArgumentContract argumentContract)
        {
            this.ArgumentContract = argumentContract;
            this.ArgumentContract.AssertNotNull(xmlHelper, "xmlHelper").AssertNotNull(itemInParser, "itemInParser");

            this.XmlHelper = xmlHelper;
            this.ItemInParser = itemInParser;
        }

        public virtual PunchOutSession CreatePunchOutSessionFromXml(string punchOutSetupRequest, string currentDomain)
        {
            // Every path below starts at the document root, so a request whose root element is not
            // cXML matches none of them.
            var xml = this.XmlHelper.CreateXmlDocument(punchOutSetupRequest);
            // SecretWord keeps the SharedSecret text on its own, while SenderIdentityNode stores
            // the Sender XML only after ScrubSharedSecretFromXml has run on it. ShipToAddressId
            // and ShipToIsoCountryCode are read from attributes, not from element text.
            var punchOutSession = new PunchOutSession
                                      {
                                          FromIdentity = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/From/Credential/Identity"),
                                          ToIdentity = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/To/Credential/Identity"),
                                          SenderIdentity = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/Sender/Credential/Identity"),
                                          SecretWord = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/Sender/Credential/SharedSecret"),
                                          FromUserAgent = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/Sender/UserAgent"),
                                          BuyerCookie = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/PunchOutSetupRequest/BuyerCookie"),
                                          BrowserFormPost = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/PunchOutSetupRequest/BrowserFormPost"),
                                          PunchOutSessionMode = ParsePunchOutMode(xml),
                                          Domain = currentDomain,
                                          ToIdentityNode = this.XmlHelper.GetInnerXmlFromNode(xml, "cXML/Header/To"),
                                          FromIdentityNode = this.XmlHelper.GetInnerXmlFromNode(xml, "cXML/Header/From"),
                                          SenderIdentityNode = this.XmlHelper.ScrubSharedSecretFromXml(this.XmlHelper.GetInnerXmlFromNode(xml, "cXML/Header/Sender")),
                                          ShipToName = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/Name"),
                                          ShipToDeliverTo = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/DeliverTo"),
                                          ShipToStreet = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/Street"),
                                          ShipToCity = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/City"),
                                          ShipToState = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/State"),
                                          ShipToPostalCode = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/PostalCode"),
                                          ShipToCountry = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/Country"),
                                          ShipToAddressId = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/PunchOutSetupRequest/ShipTo/Address", "addressID"),
                                          ShipToIsoCountryCode = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/PunchOutSetupRequest/ShipTo/Address/PostalAddress/Country", "isoCountryCode")
                                      };

            // Extrinsics are added to the session before the items.
            ParseExtrinsics(punchOutSession, xml);

            // The item parser chooses SelectedItem or ItemOut from the PunchOutSessionMode already
            // set in the initializer above.
            punchOutSession = this.ItemInParser.ParseItemsIns(punchOutSession, xml);

            return punchOutSession;
        }

        protected virtual PunchOutSessionMode ParsePunchOutMode(XmlDocument xml)
        {
            this.ArgumentContract.AssertNotNull(xml, "xml");

            // The mode comes from the operation attribute of the PunchOutSetupRequest element. If
            // that element is missing, the result stays Unknown.
            var punchOutModeNode = xml.SelectSingleNode("cXML/Request/PunchOutSetupRequest");
            var parsedPunchOutMode = PunchOutSessionMode.Unknown;

            if (punchOutModeNode != null)
            {
                // The parse ignores case, so operation="create" gives Create and "EDIT" gives
                // Edit. A missing attribute is passed on as "". When TryParse fails, it sets the
                // out value to the enum's zero value, and that replaces the Unknown assigned
                // above.
                Enum.TryParse(
                    punchOutModeNode.Attributes != null && punchOutModeNode.Attributes["operation"] != null ? punchOutModeNode.Attributes["operation"].InnerText : "",
                    true,
                    out parsedPunchOutMode);
            }

            return parsedPunchOutMode;
        }

        protected virtual void ParseExtrinsics(PunchOutSession punchOutSession, XmlDocument xml)
        {
            // All Extrinsic elements directly under PunchOutSetupRequest are read, in document
            // order.
            var extrinsics = xml.SelectNodes("cXML/Request/PunchOutSetupRequest/Extrinsic");

            if (extrinsics == null)
            {
                return;
            }

            var sessionExtrinsics = from XmlNode node in extrinsics
                                    select
                                        new PunchOutSessionExtrinsic
                                            {
                                                // The name is the value of the first attribute,
                                                // whatever that attribute is called. For example,
                                                // <Extrinsic name="UserEmail">a@b</Extrinsic> gives
                                                // the name "UserEmail" and the value "a@b". An
                                                // Extrinsic with no attributes gets an empty name.
                                                Name =
                                                    node.Attributes != null
                                                        ? node.Attributes.Count > 0 ? node.Attributes[0].Value : ""
                                                        : "",
                                                Value = node.InnerXml
                                            };

            // Running the lazy query here adds one extrinsic for each element found, and duplicate
            // names are added as separate entries.
            foreach (var extrinsic in sessionExtrinsics)
            {
                punchOutSession.AddPunchOutSessionExtrisic(extrinsic);
            }
        }
    }
}
