/*
 * Turns each ItemOut element of a cXML order request into a PunchOutOrderRequestItemOut and
 * attaches it to the order through the injected utilities. ParseLineOuts reads the fixed fields of
 * each line with XPath lookups relative to the ItemOut node. It then hands the partly filled line
 * to ParseDeliverTo and ParseAddress for the repeating DeliverTo and Street elements, and to
 * ParseLineOutExtrinsics for the ItemDetail extrinsics. The order passed in is changed in place
 * and also returned.
 */
using System;
using System.Linq;
using System.Web;
using System.Xml;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers
{
	public class PunchOutOrderRequestLineOutParser : IPunchOutOrderRequestLineOutParser, IDependency
	{
		protected readonly IXmlHelper XmlHelper;
		protected readonly IArgumentContract ArgumentContract;
		protected readonly IPunchOutOrderRequestUtilities PunchOutOrderRequestUtilities;

		public PunchOutOrderRequestLineOutParser(IXmlHelper xmlHelper, IArgumentContract argumentContract, IPunchOutOrderRequestUtilities punchOutOrderRequestUtilities)
		{
			// ArgumentContract is stored first because it runs the null checks on the other two
			// dependencies; argumentContract itself is not checked, so a null there fails with a
			// NullReferenceException on the next line.
			this.ArgumentContract = argumentContract;
			this.ArgumentContract.AssertNotNull(xmlHelper, "xmlHelper")
				.AssertNotNull(punchOutOrderRequestUtilities, "punchOutOrderRequestUtilities");

			this.XmlHelper = xmlHelper;
			this.PunchOutOrderRequestUtilities = punchOutOrderRequestUtilities;
		}

		/// <summary>
		/// The path is relative to the document node, so it matches only when the root element is
		/// named cXML; ItemOut elements come back in document order, and a message with none leaves
		/// the order unchanged.
		/// </summary>
		public virtual PunchOutOrderRequest ParseLineOuts(XmlDocument xml, PunchOutOrderRequest punchOutOrderRequest)
		{
			var itemOuts = xml.SelectNodes("cXML/Request/OrderRequest/ItemOut");
			if (itemOuts == null)
			{
				return punchOutOrderRequest;
			}

			foreach (XmlNode itemOut in itemOuts)
			{
				// An ItemOut with no child nodes is skipped, even if it carries attributes such as
				// quantity or lineNumber, so no line is added for it.
				if (itemOut.HasChildNodes)
				{
					// Element values come from child paths and attribute values from the ItemOut
					// node itself, all kept as raw strings, so quantity and price are neither
					// parsed nor validated here; for currency, domain, addressID and
					// isoCountryCode the child is selected first, and that node is null when the
					// child is absent.
					var punchOutOrderRequestItemOut = new PunchOutOrderRequestItemOut
					{
						SupplierPartId = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ItemID/SupplierPartID"),
						SupplierPartAuxiliaryId = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ItemID/SupplierPartAuxiliaryID"),
						Quantity = this.XmlHelper.GetPropertyFromNode(itemOut, "quantity"),
						LineNumber = this.XmlHelper.GetPropertyFromNode(itemOut, "lineNumber"),
						RequisitionId = this.XmlHelper.GetPropertyFromNode(itemOut, "requisitionID"),
						AgreementItemNumber = this.XmlHelper.GetPropertyFromNode(itemOut, "agreementItemNumber"),
						RequestedDeliveryDate = this.XmlHelper.GetPropertyFromNode(itemOut, "requestedDeliveryDate"),
						IsAdHoc = this.XmlHelper.GetPropertyFromNode(itemOut, "isAdHoc"),
						UnitPrice = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ItemDetail/UnitPrice/Money"),
						UnitPriceCurrency = this.XmlHelper.GetPropertyFromNode(itemOut.SelectSingleNode("ItemDetail/UnitPrice/Money"), "currency"),
						Description = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ItemDetail/Description"),
						UnitOfMeasure = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ItemDetail/UnitOfMeasure"),
						Classification = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ItemDetail/Classification"),
						ClassificationDomain = this.XmlHelper.GetPropertyFromNode(itemOut.SelectSingleNode("ItemDetail/Classification"), "domain"),
						ManufacturerPartId = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ItemDetail/ManufacturerPartID"),
						ManufacturerName = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ItemDetail/ManufacturerName"),
						Url = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ItemDetail/URL"),
						BillToAddressId = this.XmlHelper.GetPropertyFromNode(itemOut.SelectSingleNode("BillTo/Address"), "addressID"),
						BillToCountry = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "BillTo/Address/PostalAddress/Country"),
						BillToCity = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "BillTo/Address/PostalAddress/City"),
						BillToName = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "BillTo/Address/Name"),
						BillToPostalCode = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "BillTo/Address/PostalAddress/PostalCode"),
						BillToState = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "BillTo/Address/PostalAddress/State"),
						BillToIsoCountryCode = this.XmlHelper.GetPropertyFromNode(itemOut.SelectSingleNode("BillTo/Address/PostalAddress/Country"), "isoCountryCode"),
						ShipToAddressId = this.XmlHelper.GetPropertyFromNode(itemOut.SelectSingleNode("ShipTo/Address"), "addressID"),
						ShipToCountry = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ShipTo/Address/PostalAddress/Country"),
						ShipToCity = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ShipTo/Address/PostalAddress/City"),
						ShipToName = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ShipTo/Address/Name"),
						ShipToPostalCode = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ShipTo/Address/PostalAddress/PostalCode"),
						ShipToState = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "ShipTo/Address/PostalAddress/State"),
						ShipToIsoCountryCode = this.XmlHelper.GetPropertyFromNode(itemOut.SelectSingleNode("ShipTo/Address/PostalAddress/Country"), "isoCountryCode"),
						Comments = this.XmlHelper.GetInnerTextFromProvidedNodesChild(itemOut, "Comments")
					};

					// Each helper writes only the fields of the branch named in its path and
					// returns the same object, so these four calls do not overwrite one another.
					punchOutOrderRequestItemOut = this.ParseDeliverTo(itemOut, "ShipTo/Address/PostalAddress/DeliverTo", punchOutOrderRequestItemOut);
					punchOutOrderRequestItemOut = this.ParseDeliverTo(itemOut, "BillTo/Address/PostalAddress/DeliverTo", punchOutOrderRequestItemOut);
					punchOutOrderRequestItemOut = this.ParseAddress(itemOut, "ShipTo/Address/PostalAddress/Street", punchOutOrderRequestItemOut);
					punchOutOrderRequestItemOut = this.ParseAddress(itemOut, "BillTo/Address/PostalAddress/Street", punchOutOrderRequestItemOut);

					this.ParseLineOutExtrinsics(punchOutOrderRequestItemOut, itemOut);

					this.PunchOutOrderRequestUtilities.AddPunchOutSessionItemOut(punchOutOrderRequest, punchOutOrderRequestItemOut);
				}
			}

			return punchOutOrderRequest;
		}

		/// <summary>
		/// Each ItemDetail/Extrinsic becomes one extrinsic whose Name is the value of the element's
		/// first attribute, whatever that attribute is called, or empty when it has none; Value is
		/// InnerXml, so nested markup is kept rather than flattened to text.
		/// </summary>
		protected virtual void ParseLineOutExtrinsics(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, XmlNode xmlNode)
		{
			var extrinsics = xmlNode.SelectNodes("ItemDetail/Extrinsic");
			if (extrinsics == null)
			{
				return;
			}

			// The query is deferred, so the objects are created only as the foreach below
			// enumerates it, one per node in document order.
			var list = from XmlNode extrinsicXmlNode in extrinsics
					   select new PunchOutOrderRequestItemOutExtrinsic
					   {
						   Name = extrinsicXmlNode.Attributes != null ? extrinsicXmlNode.Attributes.Count > 0 ? extrinsicXmlNode.Attributes[0].Value : string.Empty : string.Empty,
						   Value = extrinsicXmlNode.InnerXml
					   };

			foreach (var punchOutOrderRequestItemOutExtrinsic in list)
			{
				this.PunchOutOrderRequestUtilities.AddPunchOutOrderRequestItemOutExtrinsic(punchOutOrderRequestItemOut, punchOutOrderRequestItemOutExtrinsic);
			}
		}

		/// <summary>
		/// Copies the text of the first two matching DeliverTo elements into Deliver1 and Deliver2
		/// of the named branch. For example, nodes A, B and C give Deliver1 = A and Deliver2 = B,
		/// and C is dropped. With no match the item comes back untouched.
		/// </summary>
		protected virtual PunchOutOrderRequestItemOut ParseDeliverTo(XmlNode currentNode, string xPathNode, PunchOutOrderRequestItemOut orderRequestItemOut)
		{
			XmlNodeList addressNodes = currentNode.SelectNodes(xPathNode);

			if (addressNodes == null || addressNodes.Count <= 0)
			{
				return orderRequestItemOut;
			}

			// The branch is picked by substring, so a path must contain exactly one of BillTo or
			// ShipTo; a path with both would fill both sets of fields.
			if (xPathNode.Contains("BillTo"))
			{
				if (addressNodes.Count > 0)
				{
					orderRequestItemOut.BillToDeliver1 = addressNodes[0].InnerText;
				}

				if (addressNodes.Count > 1)
				{
					orderRequestItemOut.BillToDeliver2 = addressNodes[1].InnerText;
				}
			}

			if (xPathNode.Contains("ShipTo"))
			{
				if (addressNodes.Count > 0)
				{
					orderRequestItemOut.ShipToDeliver1 = addressNodes[0].InnerText;
				}

				if (addressNodes.Count > 1)
				{
					orderRequestItemOut.ShipToDeliver2 = addressNodes[1].InnerText;
				}
			}

			return orderRequestItemOut;
		}

		/// <summary>
		/// Same scheme for Street elements, up to four per branch: two streets fill Street and
		/// Street2 and leave Street3 and Street4 as they were, and a fifth street is ignored.
		/// </summary>
		protected virtual PunchOutOrderRequestItemOut ParseAddress(XmlNode currentNode, string xPathNode, PunchOutOrderRequestItemOut orderRequestItemOut)
		{
			XmlNodeList addressNodes = currentNode.SelectNodes(xPathNode);
			if (addressNodes == null || addressNodes.Count <= 0)
			{
				return orderRequestItemOut;
			}

			if (xPathNode.Contains("BillTo"))
			{
				if (addressNodes.Count > 0)
				{
					orderRequestItemOut.BillToStreet = addressNodes[0].InnerText;
				}

				if (addressNodes.Count > 1)
				{
					orderRequestItemOut.BillToStreet2 = addressNodes[1].InnerText;
				}

				if (addressNodes.Count > 2)
				{
					orderRequestItemOut.BillToStreet3 = addressNodes[2].InnerText;
				}

				if (addressNodes.Count > 3)
				{
					orderRequestItemOut.BillToStreet4 = addressNodes[3].InnerText;
				}
			}

			if (xPathNode.Contains("ShipTo"))
			{
				if (addressNodes.Count > 0)
				{
					orderRequestItemOut.ShipToStreet = addressNodes[0].InnerText;
				}

				if (addressNodes.Count > 1)
				{
					orderRequestItemOut.ShipToStreet2 = addressNodes[1].InnerText;
				}

				if (addressNodes.Count > 2)
				{
					orderRequestItemOut.ShipToStreet3 = addressNodes[2].InnerText;
				}

				if (addressNodes.Count > 3)
				{
					orderRequestItemOut.ShipToStreet4 = addressNodes[3].InnerText;
				}
			}

			return orderRequestItemOut;
		}
	}
}
