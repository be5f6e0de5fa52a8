/*
 * Fills a PunchOutOrderRequest entity from a cXML order request string by loading it once into an
 * XmlDocument and reading header, total, shipping, address, comment and payment values by fixed
 * XPath paths rooted at cXML. Extrinsics come next, in a fixed order: the header's Extrinsic
 * elements first, then configured custom header elements, then the CustomerPO value taken from the
 * extrinsics those two steps added. Line items are delegated to the injected line-out parser,
 * whose returned instance carries on through the rest of the method. Repeated DeliverTo and Street
 * elements then fill the numbered BillTo and ShipTo fields.
 */
using System.Linq;
using System.Xml;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Repositories.Interfaces;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.Data.Entities;

namespace JalnoTec.PunchOut.HttpHandlers
{
    public class PunchOutOrderRequestParser : IPunchOutOrderRequestParser
    {
        /// <summary>
        /// Held as protected fields so subclasses that override the virtual parse steps can reach
        /// the same collaborators.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IXmlHelper XmlHelper;
        protected readonly IPunchOutOrderRequestLineOutParser PunchOutOrderRequestLineOutParser;
        protected readonly IArgumentContract ArgumentContract;

        public PunchOutOrderRequestParser(IUnitOfWork unitOfWork, IXmlHelper xmlHelper,
            IPunchOutOrderRequestLineOutParser lineOutParser, IArgumentContract argumentContract)
        {
            // Assigned before the chained asserts because the chain runs on this instance.
            ArgumentContract = argumentContract;
            ArgumentContract
                .AssertNotNull(xmlHelper, "xmlHelper")
                .AssertNotNull(lineOutParser, "lineOutParser");

            // Only xmlHelper and lineOutParser are asserted above, so unitOfWork is stored as
            // given and is first dereferenced when the custom property step reads the application
            // setting.
            UnitOfWork = unitOfWork;
            XmlHelper = xmlHelper;
            PunchOutOrderRequestLineOutParser = lineOutParser;
        }

        public virtual PunchOutOrderRequest CreatePunchOutOrderMessageFromXml(PunchOutOrderRequest orderRequest, string punchOutOrderMessage,
            string currentDomain)
        {
            // One parsed document serves every lookup below, so each XPath is evaluated against
            // the same tree and the string is parsed only once.
            var xml = XmlHelper.CreateXmlDocument(punchOutOrderMessage);

            // The header paths are unprefixed and start at cXML, so they match only when the
            // document element is named cXML.
            orderRequest.FromIdentity = XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/From/Credential/Identity");
            orderRequest.ToIdentity = XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/To/Credential/Identity");
            orderRequest.SenderIdentity = XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/Sender/Credential/Identity");
            orderRequest.SecretWord = XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/Sender/Credential/SharedSecret");
            orderRequest.FromUserAgent = XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/Sender/UserAgent");

            // OrderRequestHeader
            orderRequest.OrderId = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "orderID");
            // Header values are kept as the attribute strings found in the XML; no date, boolean
            // or number conversion happens here.
            orderRequest.OrderDate = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "orderDate");
            orderRequest.OrderType = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "orderType");
            orderRequest.ReleaseRequired = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "releaseRequired");
            orderRequest.Type = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "type");
            orderRequest.OrderVersion = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "orderVersion");
            orderRequest.IsInternalVersion = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "isInternalVersion");
            orderRequest.AgreementId = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "agreementID");
            orderRequest.AgreementPayloadId = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "agreementPayloadID");
            orderRequest.ParentAgreementId = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "parentAgreementID");
            orderRequest.ParentAgreementPayloadId = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "parentAgreementPayloadID");
            orderRequest.EffectiveDate = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "effectiveDate");
            orderRequest.ExpirationDate = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "expirationDate");
            orderRequest.RequisitionId = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "requisitionID");
            orderRequest.ShipComplete = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "shipComplete");
            // The stored copy of the request is the text XmlHelper.ScrubSharedSecretFromXml
            // returns, not the raw message passed in.
            orderRequest.PunchOutOrderRequestCXml = XmlHelper.ScrubSharedSecretFromXml(punchOutOrderMessage);

            // Total
            orderRequest.Total = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Total/Money");
            // Amount and currency come from the same Money element: the amount from its text, the
            // currency from its currency attribute.
            orderRequest.TotalCurrency = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Total/Money", "currency");

            // Shipping
            orderRequest.Shipping = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Shipping/Money");
            orderRequest.ShippingCurrency = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Shipping/Money", "currency");
            orderRequest.ShippingDescription = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Shipping/Description");

            // Bill To
            orderRequest.BillToAddressId = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address", "addressID");
            // Single-valued address parts are read here; repeated DeliverTo and Street elements
            // are handled after line items by ParseDeliverTo and ParseAddress.
            orderRequest.BillToCity = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/City");
            orderRequest.BillToName = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Name");
            orderRequest.BillToCountry = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/Country");
            orderRequest.BillToPostalCode = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/PostalCode");
            orderRequest.BillToState = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/State");
            orderRequest.BillToIsoCountryCode = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/Country", "isoCountryCode");
            orderRequest.BillToEmail = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Email");
            orderRequest.BillToTelephoneNumber = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/Number");
            orderRequest.BillToTelephoneAreaOrCityCode = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/AreaOrCityCode");
            orderRequest.BillToTelephoneCountryCode = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/CountryCode");
            // The telephone ISO code is an attribute of the same CountryCode element whose text
            // fills BillToTelephoneCountryCode.
            orderRequest.BillToTelephoneIsoCountryCode = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/CountryCode", "isoCountryCode");

            // Ship To
            orderRequest.ShipToAddressId = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address", "addressID");
            orderRequest.ShipToCity = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/City");
            orderRequest.ShipToName = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Name");
            orderRequest.ShipToCountry = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/Country");
            orderRequest.ShipToPostalCode = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/PostalCode");
            orderRequest.ShipToState = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/State");
            orderRequest.ShipToIsoCountryCode = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/Country", "isoCountryCode");
            orderRequest.ShipToEmail = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Email");
            orderRequest.ShipToTelephoneNumber = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/Number");
            orderRequest.ShipToTelephoneAreaOrCityCode = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/AreaOrCityCode");
            orderRequest.ShipToTelephoneCountryCode = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/CountryCode");
            orderRequest.ShipToTelephoneIsoCountryCode = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/CountryCode", "isoCountryCode");

            // Comments
            orderRequest.Comments = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Comments");

            // Payment
            orderRequest.PaymentCardDate = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Payment/PCard", "expiration");
            // Card expiration and number are attributes of the PCard element, not child elements.
            orderRequest.PaymentCardNumber = XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Payment/PCard", "number");

            // Extrinsics
            ParseExtrinsics(orderRequest, xml);
            // This call must stay after ParseExtrinsics and before ParsePo, because ParsePo reads
            // the extrinsics collection that these two steps fill.
            ParsePunchoutOrderCustomProperties(orderRequest, xml);
            ParsePo(orderRequest, xml);

            // Line Out
            orderRequest = PunchOutOrderRequestLineOutParser.ParseLineOuts(xml, orderRequest);

            // Deliver To - Addresslines
            orderRequest = ParseDeliverTo(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/DeliverTo", orderRequest);
            // The same helper serves both addresses; which fields it sets depends only on whether
            // the path text contains BillTo or ShipTo.
            orderRequest = ParseDeliverTo(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/DeliverTo", orderRequest);

            // Street of Address
            orderRequest = ParseAddress(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/Street", orderRequest);
            orderRequest = ParseAddress(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/Street", orderRequest);

            // Returns the instance that came back from the last ParseAddress call.
            return orderRequest;
        }

        /// <summary>
        /// Reads the application setting Punchout_OrderCustomPropertyFields as a comma-separated
        /// list of element paths relative to OrderRequestHeader. Each entry becomes an extrinsic
        /// whose Name is the entry and whose Value is that element's inner text.
        /// </summary>
        protected virtual void ParsePunchoutOrderCustomProperties(PunchOutOrderRequest punchOutOrderRequest, XmlDocument xml)
        {
            // RemoveEmptyEntries drops empty pieces, so "PONumber,,Dept" gives two entries; pieces
            // are not trimmed, so "A, B" yields " B", and that leading space is appended into the
            // XPath.
            var customerPropertyCollection = UnitOfWork.GetTypedRepository<IApplicationSettingRepository>().GetOrCreateByName<string>("Punchout_OrderCustomPropertyFields").Split(new [] {","}, System.StringSplitOptions.RemoveEmptyEntries);

            foreach (var customerProperty  in customerPropertyCollection)
            {
                // An entry is added for every configured name, whatever GetInnerTextFromNode
                // returns for an element that is not present.
                punchOutOrderRequest.AddPunchOutOrderRequestExtrisic(new PunchOutOrderRequestExtrinsic() { Name = customerProperty, Value = XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/" + customerProperty) });
            }
        }

        /// <summary>
        /// Sets CustomerPo from the first extrinsic named exactly CustomerPO, or "" when there is
        /// none. It therefore depends on both earlier extrinsic steps having already run.
        /// </summary>
        protected virtual void ParsePo(PunchOutOrderRequest punchOutOrderRequest, XmlDocument xml)
        {
            var extrinsic = punchOutOrderRequest.PunchOutOrderRequestExtrinsics
                .FirstOrDefault(x => x.Name == "CustomerPO");

            // With no match the field becomes an empty string rather than being left at its prior
            // value.
            punchOutOrderRequest.CustomerPo = extrinsic != null ? extrinsic.Value : "";
        }

        /// <summary>
        /// Copies the text of the first two DeliverTo nodes at the given path into Deliver1 and
        /// Deliver2 of the address named in the path. A third or later node is ignored.
        /// </summary>
        protected virtual PunchOutOrderRequest ParseDeliverTo(XmlDocument document, string xPathNode, PunchOutOrderRequest orderRequest)
        {
            var deliverToNodes = XmlHelper.GetNodesByXPath(document, xPathNode);

            // When no node matches, the request is returned with its Deliver fields unchanged.
            if (deliverToNodes != null && deliverToNodes.Count > 0)
            {
                // The branch is chosen by a substring of the XPath, so a path containing both
                // BillTo and ShipTo would fill both sets of fields.
                if (xPathNode.Contains("BillTo"))
                {
                    orderRequest.BillToDeliver1 = deliverToNodes[0].InnerText;

                    // Example: two DeliverTo nodes "Jane" and "Dock 4" give BillToDeliver1 "Jane"
                    // and BillToDeliver2 "Dock 4"; with one node, Deliver2 keeps its prior value.
                    if (deliverToNodes.Count > 1)
                    {
                        orderRequest.BillToDeliver2 = deliverToNodes[1].InnerText;
                    }
                }

                if (xPathNode.Contains("ShipTo"))
                {
                    orderRequest.ShipToDeliver1 = deliverToNodes[0].InnerText;

                    if (deliverToNodes.Count > 1)
                    {
                        orderRequest.ShipToDeliver2 = deliverToNodes[1].InnerText;
                    }
                }
            }

            return orderRequest;
        }

        /// <summary>
        /// Maps up to four Street nodes, in document order, onto Street through Street4 of BillTo
        /// or ShipTo. It queries the node directly with SelectNodes rather than going through
        /// XmlHelper.
        /// </summary>
        protected virtual PunchOutOrderRequest ParseAddress(XmlNode currentNode, string xPathNode, PunchOutOrderRequest orderRequest)
        {
            var addressNodeList = currentNode.SelectNodes(xPathNode);

            if (addressNodeList != null && addressNodeList.Count > 0)
            {
                // The address is chosen the same way as in ParseDeliverTo, by whether the path
                // text contains BillTo or ShipTo.
                if (xPathNode.Contains("BillTo"))
                {
                    if (addressNodeList.Count > 0)
                    {
                        orderRequest.BillToStreet = addressNodeList[0].InnerText;
                    }

                    // Example: three Street nodes fill Street, Street2 and Street3, and Street4
                    // keeps its prior value; a fifth node would be dropped.
                    if (addressNodeList.Count > 1)
                    {
                        orderRequest.BillToStreet2 = addressNodeList[1].InnerText;
                    }

                    if (addressNodeList.Count > 2)
                    {
                        orderRequest.BillToStreet3 = addressNodeList[2].InnerText;
                    }

                    if (addressNodeList.Count > 3)
                    {
                        orderRequest.BillToStreet4 = addressNodeList[3].InnerText;
                    }
                }

                if (xPathNode.Contains("ShipTo"))
                {
                    if (addressNodeList.Count > 0)
                    {
                        orderRequest.ShipToStreet = addressNodeList[0].InnerText;
                    }

                    if (addressNodeList.Count > 1)
                    {
                        orderRequest.ShipToStreet2 = addressNodeList[1].InnerText;
                    }

                    if (addressNodeList.Count > 2)
                    {
                        orderRequest.ShipToStreet3 = addressNodeList[2].InnerText;
                    }

                    if (addressNodeList.Count > 3)
                    {
                        orderRequest.ShipToStreet4 = addressNodeList[3].InnerText;
                    }
                }
            }

            return orderRequest;
        }

        /// <summary>
        /// Check to see if the "Extrinsic" section was passed in the XML and if so add it
        /// to the PunchOutOrderRequestExtrinsics property.
        /// </summary>
        /// <param name="punchOutOrderRequest"></param>
        /// <param name="xml"></param>
        protected virtual void ParseExtrinsics(PunchOutOrderRequest punchOutOrderRequest, XmlDocument xml)
        {
            var extrinsicList = xml.SelectNodes("cXML/Request/OrderRequest/OrderRequestHeader/Extrinsic");
            // An early return leaves the extrinsics collection as it was.
            if (extrinsicList == null)
            {
                return;
            }

            // This query is lazy and runs only when the foreach below enumerates it.
            var itemList = from XmlNode node in extrinsicList
                           select new PunchOutOrderRequestExtrinsic
                           {
                               // Reads the value of the first attribute, regardless of its name; a
                               // node without attributes gets an empty Name.
                               Name = node.Attributes != null ? (node.Attributes.Count > 0 ? node.Attributes[0].Value : "") : "",
                               Value = node.InnerXml
                           };

            foreach (var extrinsic in itemList)
            {
                punchOutOrderRequest.AddPunchOutOrderRequestExtrisic(extrinsic);
            }
        }
    }
}
