/*
 * Turns an order request's XML into item records on the request. ParseLineOuts walks each ItemOut
 * and fills a record from its attributes and child paths through the XML helper. ParseDeliverTo
 * and ParseAddress then fill the repeating address lines, and ParseLineOutExtrinsics attaches
 * extrinsics before the record is added. The request passed in is changed and returned, so items
 * are appended to whatever it already held. Each step is virtual and returns or changes the record
 * it was given, so a subclass can replace one step without rewriting the walk.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System.Linq;
    using System.Xml;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    /// <summary>
    /// Reads each ItemOut element of an order request into an item object added to the request.
    /// </summary>
    public class PunchOutOrderRequestLineOutParser : IPunchOutOrderRequestLineOutParser, IDependency
    {
        /// <summary>
        /// Every field read, whether attribute or child text, goes through this helper.
        /// </summary>
        protected readonly IXmlHelper XmlHelper;
        protected readonly IArgumentContract ArgumentContract;

        public PunchOutOrderRequestLineOutParser(IXmlHelper xmlHelper, IArgumentContract argumentContract)
        {
            this.ArgumentContract = argumentContract;
            // The contract is stored first because the check on the XML helper is made through it;
            // swapping these two lines would call a null field.
            this.ArgumentContract.AssertNotNull(xmlHelper, "xmlHelper");
            this.XmlHelper = xmlHelper;
        }

        public virtual PunchOutOrderRequest ParseLineOuts(XmlDocument xml, PunchOutOrderRequest punchOutOrderRequest)
        {
            // The path is relative to the document node, so the root element must be cXML.
            var xmlNodes = xml.SelectNodes("cXML/Request/OrderRequest/ItemOut");
            if (xmlNodes == null)
            {
                // With no ItemOut list to read, the request comes back unchanged.
                return punchOutOrderRequest;
            }

            foreach (XmlNode node in xmlNodes)
            {
                // ItemOut elements with no child nodes are skipped and produce no item.
                if (node.HasChildNodes)
                {
                    // Attributes such as quantity and lineNumber are read straight from the
                    // ItemOut, and text from paths below it. For attributes on nested elements,
                    // SelectSingleNode gives null when that element, e.g. BillTo/Address, is
                    // absent, and that null is what GetPropertyFromNode receives. Every value is
                    // kept as read, as a string, with no parsing of quantity, price or date.
                    var punchOutSessionItemOut = new PunchOutOrderRequestItemOut
                                                     {
                                                         SupplierPartId = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ItemID/SupplierPartID"),
                                                         SupplierPartAuxiliaryId = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ItemID/SupplierPartAuxiliaryID"),
                                                         Quantity = this.XmlHelper.GetPropertyFromNode(node, "quantity"),
                                                         LineNumber = this.XmlHelper.GetPropertyFromNode(node, "lineNumber"),
                                                         RequisitionId = this.XmlHelper.GetPropertyFromNode(node, "requisitionID"),
                                                         AgreementItemNumber = this.XmlHelper.GetPropertyFromNode(node, "agreementItemNumber"),
                                                         RequestedDeliveryDate = this.XmlHelper.GetPropertyFromNode(node, "requestedDeliveryDate"),
                                                         IsAdHoc = this.XmlHelper.GetPropertyFromNode(node, "isAdHoc"),
                                                         UnitPrice = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ItemDetail/UnitPrice/Money"),
                                                         UnitPriceCurrency = this.XmlHelper.GetPropertyFromNode(node.SelectSingleNode("ItemDetail/UnitPrice/Money"), "currency"),
                                                         Description = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ItemDetail/Description"),
                                                         UnitOfMeasure = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ItemDetail/UnitOfMeasure"),
                                                         Classification = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ItemDetail/Classification"),
                                                         ClassificationDomain = this.XmlHelper.GetPropertyFromNode(node.SelectSingleNode("ItemDetail/Classification"), "domain"),
                                                         ManufacturerPartId = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ItemDetail/ManufacturerPartID"),
                                                         ManufacturerName = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ItemDetail/ManufacturerName"),
                                                         Url = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ItemDetail/URL"),
                                                         BillToAddressId = this.XmlHelper.GetPropertyFromNode(node.SelectSingleNode("BillTo/Address"), "addressID"),
                                                         BillToCountry = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "BillTo/Address/PostalAddress/Country"),
                                                         BillToCity = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "BillTo/Address/PostalAddress/City"),
                                                         BillToName = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "BillTo/Address/Name"),
                                                         BillToPostalCode = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "BillTo/Address/PostalAddress/PostalCode"),
                                                         BillToState = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "BillTo/Address/PostalAddress/State"),
                                                         BillToIsoCountryCode = this.XmlHelper.GetPropertyFromNode(node.SelectSingleNode("BillTo/Address/PostalAddress/Country"),"isoCountryCode"),
                                                         ShipToAddressId = this.XmlHelper.GetPropertyFromNode(node.SelectSingleNode("ShipTo/Address"), "addressID"),
                                                         ShipToCountry = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ShipTo/Address/PostalAddress/Country"),
                                                         ShipToCity = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ShipTo/Address/PostalAddress/City"),
                                                         ShipToName = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ShipTo/Address/Name"),
                                                         ShipToPostalCode = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ShipTo/Address/PostalAddress/PostalCode"),
                                                         ShipToState = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "ShipTo/Address/PostalAddress/State"),
                                                         ShipToIsoCountryCode = this.XmlHelper.GetPropertyFromNode( node.SelectSingleNode("ShipTo/Address/PostalAddress/Country"),"isoCountryCode"),
                                                         Comments = this.XmlHelper.GetInnerTextFromProvidedNodesChild(node, "Comments")
                                                     };

                    // DeliverTo and Street are read separately because each may repeat; the path
                    // text decides whether bill-to or ship-to fields are set.
                    punchOutSessionItemOut = this.ParseDeliverTo(node, "ShipTo/Address/PostalAddress/DeliverTo", punchOutSessionItemOut);
                    // Both helpers return the record they were given; reassigning it keeps the
                    // chain correct if an override returns a different instance.
                    punchOutSessionItemOut = this.ParseDeliverTo(node, "BillTo/Address/PostalAddress/DeliverTo", punchOutSessionItemOut);

                    // e.g. three ShipTo Street elements fill ShipToStreet, ShipToStreet2 and
                    // ShipToStreet3, and leave ShipToStreet4 as it was.
                    punchOutSessionItemOut = this.ParseAddress(node, "ShipTo/Address/PostalAddress/Street", punchOutSessionItemOut);
                    punchOutSessionItemOut = this.ParseAddress(node, "BillTo/Address/PostalAddress/Street", punchOutSessionItemOut);

                    // Extrinsics are attached to the record itself before it joins the request, so
                    // an override here sees every field already set.
                    this.ParseLineOutExtrinsics(punchOutSessionItemOut, node);

                    // Items join the request in document order, one for each ItemOut that has
                    // child nodes.
                    punchOutOrderRequest.AddPunchOutSessionItemOut(punchOutSessionItemOut);
                }
            }

            // The same request instance that was passed in is returned.
            return punchOutOrderRequest;
        }

        /// <summary>
        /// Each Extrinsic becomes a name/value pair; the name is the first attribute's value, or
        /// empty with no attributes, and the value keeps inner markup.
        /// </summary>
        protected virtual void ParseLineOutExtrinsics(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, XmlNode xmlNode)
        {
            // The path is relative to the ItemOut, so only Extrinsic elements directly under its
            // ItemDetail are read.
            var xmlNodes = xmlNode.SelectNodes("ItemDetail/Extrinsic");
            if (xmlNodes == null)
            {
                return;
            }

            // The query is lazy and runs once, in the loop below. The first attribute is taken
            // whatever its name, e.g. <Extrinsic name="Color">Red</Extrinsic> gives Color and Red,
            // and any child element inside stays as markup in Value.
            var punchOutOrderRequestItemOutExtrinsics = from XmlNode node in xmlNodes
                                                    select new PunchOutOrderRequestItemOutExtrinsic { Name = node.Attributes != null ? node.Attributes.Count > 0 ? node.Attributes[0].Value : "" : "", Value = node.InnerXml };

            foreach (var bsvRule in punchOutOrderRequestItemOutExtrinsics)
            {
                // Extrinsics are added in document order, one per Extrinsic element.
                punchOutOrderRequestItemOut.AddPunchOutOrderRequestItemOutExtrisic(bsvRule);
            }
        }

        /// <summary>
        /// Only the first two DeliverTo elements are kept; further ones are ignored.
        /// </summary>
        protected virtual PunchOutOrderRequestItemOut ParseDeliverTo(XmlNode currentNode, string xPathNode, PunchOutOrderRequestItemOut orderRequestItemOut)
        {
            var nodes = currentNode.SelectNodes(xPathNode);

            // With no matching element, the record is returned untouched, so values set earlier
            // survive.
            if (nodes == null || nodes.Count <= 0)
            {
                return orderRequestItemOut;
            }

            // Matched on the path text, so a path holding both words would fill both sets of
            // fields.
            if (xPathNode.Contains("BillTo"))
            {
                if (nodes.Count > 0)
                {
                    orderRequestItemOut.BillToDeliver1 = nodes[0].InnerText;
                }

                // e.g. two DeliverTo lines fill Deliver1 and Deliver2; with only one, Deliver2
                // keeps whatever value it had before rather than being cleared.
                if (nodes.Count > 1)
                {
                    orderRequestItemOut.BillToDeliver2 = nodes[1].InnerText;
                }
            }

            if (xPathNode.Contains("ShipTo"))
            {
                if (nodes.Count > 0)
                {
                    orderRequestItemOut.ShipToDeliver1 = nodes[0].InnerText;
                }

                if (nodes.Count > 1)
                {
                    orderRequestItemOut.ShipToDeliver2 = nodes[1].InnerText;
                }
            }

            return orderRequestItemOut;
        }

        /// <summary>
        /// Up to four Street elements map to Street through Street4; a fifth and later are ignored.
        /// </summary>
        protected virtual PunchOutOrderRequestItemOut ParseAddress(XmlNode currentNode, string xPathNode, PunchOutOrderRequestItemOut orderRequestItemOut)
        {
            var nodes = currentNode.SelectNodes(xPathNode);

            // With no Street elements, every street field keeps its earlier value.
            if (nodes == null || nodes.Count <= 0)
            {
                return orderRequestItemOut;
            }

            // The branch is picked by the path text, as in ParseDeliverTo, and each element's
            // position decides which street field it fills.
            if (xPathNode.Contains("BillTo"))
            {
                if (nodes.Count > 0)
                {
                    orderRequestItemOut.BillToStreet = nodes[0].InnerText;
                }

                if (nodes.Count > 1)
                {
                    orderRequestItemOut.BillToStreet2 = nodes[1].InnerText;
                }

                if (nodes.Count > 2)
                {
                    orderRequestItemOut.BillToStreet3 = nodes[2].InnerText;
                }

                // With four or more Street elements, the fourth fills Street4 and any after it are
                // dropped.
                if (nodes.Count > 3)
                {
                    orderRequestItemOut.BillToStreet4 = nodes[3].InnerText;
                }
            }

            if (xPathNode.Contains("ShipTo"))
            {
                if (nodes.Count > 0)
                {
                    orderRequestItemOut.ShipToStreet = nodes[0].InnerText;
                }

                if (nodes.Count > 1)
                {
                    orderRequestItemOut.ShipToStreet2 = nodes[1].InnerText;
                }

                if (nodes.Count > 2)
                {
                    orderRequestItemOut.ShipToStreet3 = nodes[2].InnerText;
                }

                if (nodes.Count > 3)
                {
                    orderRequestItemOut.ShipToStreet4 = nodes[3].InnerText;
                }
            }

            // The record passed in is returned, changed in place.
            return orderRequestItemOut;
        }
    }
}
