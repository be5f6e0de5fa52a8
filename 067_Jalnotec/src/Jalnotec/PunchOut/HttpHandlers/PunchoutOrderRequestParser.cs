/*
 * Fills a PunchOutOrderRequest from a posted cXML order message. The header credentials and the
 * OrderRequestHeader attributes and elements are copied with fixed XPath lookups. Then extrinsics,
 * configured custom properties and the customer PO are derived, the ItemOut lines are passed to
 * the line-out parser, and last the header-level DeliverTo and Street lists are filled. All values
 * stay as the strings found in the XML, and the same request object is changed throughout and
 * returned.
 */
using System;
using System.Linq;
using System.Xml;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers
{
	public class PunchOutOrderRequestParser: IPunchOutOrderRequestParser, IDependency
	{		
		protected readonly IXmlHelper XmlHelper;
		protected readonly IPunchOutOrderRequestLineOutParser PunchOutOrderRequestLineOutParser;
		protected readonly IArgumentContract ArgumentContract;
		protected readonly IPunchOutOrderRequestUtilities PunchOutOrderRequestUtilities;
		/// <summary>
		/// Supplies OrderCustomPropertyFields; unlike the other dependencies it is not passed
		/// through the argument contract.
		/// </summary>
		protected readonly PunchoutSettings PunchoutSettings;

		public PunchOutOrderRequestParser(IXmlHelper xmlHelper, IPunchOutOrderRequestLineOutParser lineOutParser, IArgumentContract argumentContract, IPunchOutOrderRequestUtilities punchOutOrderRequestUtilities, PunchoutSettings punchoutSettings)
		{
			// The contract is stored first because it checks the other dependencies; a null
			// argumentContract fails with a NullReferenceException on the next line.
			this.ArgumentContract = argumentContract;
			this.ArgumentContract.AssertNotNull(xmlHelper, "xmlHelper")
				.AssertNotNull(lineOutParser, "lineOutParser")
				.AssertNotNull(punchOutOrderRequestUtilities, "punchOutOrderRequestUtilities");

			this.XmlHelper = xmlHelper;
			this.PunchOutOrderRequestLineOutParser = lineOutParser;
			this.PunchOutOrderRequestUtilities = punchOutOrderRequestUtilities;
			this.PunchoutSettings = punchoutSettings;
		}

		/// <summary>
		/// Fill an order request based on the xml passed in.
		/// </summary>
		/// <param name="orderRequest">An empty order request.</param>
		/// <param name="punchOutOrderMessage">xml that was posted by punch out.</param>
		/// <param name="currentDomain">The current domain.</param>
		/// <returns>Filled order request</returns>
		public virtual PunchOutOrderRequest CreatePunchOutOrderMessageFromXml(PunchOutOrderRequest orderRequest, string punchOutOrderMessage, string currentDomain)
		{		
			// The message is parsed once and this document serves every lookup below; paths are
			// relative to the document node, so they match only a root element named cXML.
			var xml = this.XmlHelper.CreateXmlDocument(punchOutOrderMessage);
			//Header
			orderRequest.FromIdentity = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/From/Credential/Identity");
			orderRequest.ToIdentity = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/To/Credential/Identity");
			orderRequest.SenderIdentity = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/Sender/Credential/Identity");
			orderRequest.SecretWord = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/Sender/Credential/SharedSecret");		
			orderRequest.FromUserAgent = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Header/Sender/UserAgent");				
			//Order request
			orderRequest.OrderId = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "orderID");
			// Every attribute here is read from the single OrderRequestHeader element, and XML
			// attribute names are case-sensitive, so each name must match the message exactly.
			orderRequest.OrderDate = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "orderDate");
			orderRequest.OrderType = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "orderType");
			orderRequest.ReleaseRequired = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "releaseRequired");
			orderRequest.Type = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "type");
			orderRequest.OrderVersion = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "orderVersion");
			orderRequest.IsInternalVersion = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "isInternalVersion");
			orderRequest.AgreementId = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "agreementID");
			orderRequest.AgreementPayloadId = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "agreementPayloadID");
			orderRequest.ParentAgreementId = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "parentAgreementID");
			orderRequest.ParentAgreementPayloadId = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "parentAgreementPayloadID");
			orderRequest.EffectiveDate = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "effectiveDate");
			orderRequest.ExpirationDate = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "expirationDate");
			orderRequest.RequisitionId = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "requisitionID");
			orderRequest.ShipComplete = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader", "shipComplete");
			// The stored cXML is built by EncryptSharedSecretsInXml from the original string, not
			// from the parsed document.
			orderRequest.PunchOutOrderRequestCXml = this.XmlHelper.EncryptSharedSecretsInXml(punchOutOrderMessage);			
			// Total and shipping stay strings: the amount is the Money element's text and the
			// currency is its attribute, with no numeric parsing here.
			orderRequest.Total = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Total/Money");
			orderRequest.TotalCurrency = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Total/Money", "currency");			
			orderRequest.Shipping = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Shipping/Money");
			orderRequest.ShippingCurrency = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Shipping/Money", "currency");
			orderRequest.ShippingDescription = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Shipping/Description");
			// Header-level addresses fill the order's own fields, while ItemOut-level addresses go
			// into each line through the line-out parser.
			orderRequest.BillToAddressId = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address", "addressID");
			orderRequest.BillToCity = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/City");
			orderRequest.BillToName = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Name");
			orderRequest.BillToCountry = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/Country");
			orderRequest.BillToPostalCode = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/PostalCode");
			orderRequest.BillToState = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/State");
			orderRequest.BillToIsoCountryCode = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/Country", "isoCountryCode");
			orderRequest.BillToEmail = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Email");
			// Telephone number, area code and country code are stored as separate strings, with
			// the ISO code taken from the CountryCode attribute.
			orderRequest.BillToTelephoneNumber = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/Number");
			orderRequest.BillToTelephoneAreaOrCityCode = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/AreaOrCityCode");
			orderRequest.BillToTelephoneCountryCode = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/CountryCode");
			orderRequest.BillToTelephoneIsoCountryCode = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/CountryCode", "isoCountryCode");
			orderRequest.ShipToAddressId = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address", "addressID");
			orderRequest.ShipToCity = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/City");
			orderRequest.ShipToName = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Name");
			orderRequest.ShipToCountry = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/Country");
			orderRequest.ShipToPostalCode = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/PostalCode");
			orderRequest.ShipToState = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/State");
			orderRequest.ShipToIsoCountryCode = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/Country", "isoCountryCode");
			orderRequest.ShipToEmail = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Email");
			orderRequest.ShipToTelephoneNumber = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/Number");
			orderRequest.ShipToTelephoneAreaOrCityCode = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/AreaOrCityCode");
			orderRequest.ShipToTelephoneCountryCode = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/CountryCode");
			orderRequest.ShipToTelephoneIsoCountryCode = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/CountryCode", "isoCountryCode");			
			orderRequest.Comments = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Comments");
			// The payment card expiration and number are attributes of the PCard element and are
			// copied as given.
			orderRequest.PaymentCardDate = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Payment/PCard", "expiration");
			orderRequest.PaymentCardNumber = this.XmlHelper.GetPropertyFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/Payment/PCard", "number");
			

			// Order matters: ParsePo searches PunchOutOrderRequestExtrinsics for CustomerPO, so it
			// runs after the two steps that pass extrinsics to AddPunchOutOrderRequestExtrisic.
			this.ParseExtrinsics(orderRequest, xml);
			this.ParsePunchoutOrderCustomProperties(orderRequest, xml);
			this.ParsePo(orderRequest, xml);
			
			//LineOuts
			orderRequest = this.PunchOutOrderRequestLineOutParser.ParseLineOuts(xml, orderRequest);

			// These fill only the order's header-level Deliver and Street fields, using the same
			// branch-by-substring scheme as the line parser.
			orderRequest = this.ParseDeliverTo(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/DeliverTo", orderRequest);
			orderRequest = this.ParseDeliverTo(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/DeliverTo", orderRequest);
			orderRequest = this.ParseAddress(xml, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/Street", orderRequest);
			orderRequest = this.ParseAddress(xml, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/Street", orderRequest);
			
			

			return orderRequest;
		}

		/// <summary>
		/// Reads one OrderRequestHeader child per name in the comma-separated
		/// OrderCustomPropertyFields setting and stores each as an extrinsic with that name. Empty
		/// entries are dropped, so CustomerPO,,CostCenter gives two lookups:
		/// OrderRequestHeader/CustomerPO and OrderRequestHeader/CostCenter. Each name is spliced
		/// into the XPath, so it must be a valid path step, and an extrinsic is added even when the
		/// element is missing.
		/// </summary>
		protected virtual void ParsePunchoutOrderCustomProperties(PunchOutOrderRequest punchOutOrderRequest, XmlDocument xml)
		{
			foreach (var customPropertyName in this.PunchoutSettings.OrderCustomPropertyFields.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				var customProperty = new PunchOutOrderRequestExtrinsic
				{
					Name = customPropertyName,
					Value = this.XmlHelper.GetInnerTextFromNode(xml, "cXML/Request/OrderRequest/OrderRequestHeader/" + customPropertyName)
				};

				this.PunchOutOrderRequestUtilities.AddPunchOutOrderRequestExtrisic(punchOutOrderRequest, customProperty);
			}
		}

		/// <summary>
		/// Takes the value of the first extrinsic whose name equals CustomerPO in an ordinal,
		/// case-sensitive comparison; it may come from an Extrinsic element or from a configured
		/// custom property, and with no match CustomerPo becomes the empty string rather than null.
		/// </summary>
		protected virtual void ParsePo(PunchOutOrderRequest punchOutOrderRequest, XmlDocument xml)
		{
			var customerPo = punchOutOrderRequest.PunchOutOrderRequestExtrinsics.FirstOrDefault(x => x.Name == "CustomerPO");
			punchOutOrderRequest.CustomerPo = customerPo != null ? customerPo.Value : string.Empty;
		}

		/// <summary>
		/// Keeps up to two DeliverTo texts per branch: nodes X and Y give Deliver1 = X and Deliver2
		/// = Y, and nothing changes when no node matches. Deliver1 is assigned without a further
		/// check because the guard has already made sure of at least one node.
		/// </summary>
		protected virtual PunchOutOrderRequest ParseDeliverTo(XmlDocument document, string xPathNode, PunchOutOrderRequest orderRequest)
		{
			var addressNodes = this.XmlHelper.GetNodesByXPath(document, xPathNode);
			if (addressNodes == null || addressNodes.Count <= 0)
			{
				return orderRequest;
			}

			// Each caller's path must name exactly one of BillTo or ShipTo, because the branch is
			// chosen by substring.
			if (xPathNode.Contains("BillTo"))
			{
				orderRequest.BillToDeliver1 = addressNodes[0].InnerText;

				if (addressNodes.Count > 1)
				{
					orderRequest.BillToDeliver2 = addressNodes[1].InnerText;
				}
			}

			if (xPathNode.Contains("ShipTo"))
			{
				orderRequest.ShipToDeliver1 = addressNodes[0].InnerText;

				if (addressNodes.Count > 1)
				{
					orderRequest.ShipToDeliver2 = addressNodes[1].InnerText;
				}
			}

			return orderRequest;
		}
		
		/// <summary>
		/// Takes XmlNode so the XmlDocument can be passed directly; it keeps up to four Street
		/// texts per branch in document order, and fields for missing positions keep their earlier
		/// values.
		/// </summary>
		protected virtual PunchOutOrderRequest ParseAddress(XmlNode currentNode, string xPathNode, PunchOutOrderRequest orderRequest)
		{
			var addressNodes = currentNode.SelectNodes(xPathNode);
			if (addressNodes == null || addressNodes.Count <= 0)
			{
				return orderRequest;
			}

			if (xPathNode.Contains("BillTo"))
			{
				if (addressNodes.Count > 0)
				{
					orderRequest.BillToStreet = addressNodes[0].InnerText;
				}

				if (addressNodes.Count > 1)
				{
					orderRequest.BillToStreet2 = addressNodes[1].InnerText;
				}

				if (addressNodes.Count > 2)
				{
					orderRequest.BillToStreet3 = addressNodes[2].InnerText;
				}                

				if (addressNodes.Count > 3)
				{
					orderRequest.BillToStreet4 = addressNodes[3].InnerText;
				}
			}

			if (xPathNode.Contains("ShipTo"))
			{
				if (addressNodes.Count > 0)
				{
					orderRequest.ShipToStreet = addressNodes[0].InnerText;
				}

				if (addressNodes.Count > 1)
				{
					orderRequest.ShipToStreet2 = addressNodes[1].InnerText;
				}

				if (addressNodes.Count > 2)
				{
					orderRequest.ShipToStreet3 = addressNodes[2].InnerText;
				}

				if (addressNodes.Count > 3)
				{
					orderRequest.ShipToStreet4 = addressNodes[3].InnerText;
				}
			}

			return orderRequest;
		}

		/// <summary>
		/// Name is the value of the first attribute regardless of that attribute's name, or empty
		/// when there is none; Value is InnerXml, so child markup is kept. The deferred query
		/// builds each object as the loop enumerates it.
		/// </summary>
		protected virtual void ParseExtrinsics(PunchOutOrderRequest punchOutOrderRequest, XmlDocument xml)
		{
			var extrinsics = xml.SelectNodes("cXML/Request/OrderRequest/OrderRequestHeader/Extrinsic");
			if (extrinsics == null)
			{
				return;
			}

			var list = from XmlNode extrinsicXmlNode in extrinsics
					   select new PunchOutOrderRequestExtrinsic
					   {
						   Name = extrinsicXmlNode.Attributes != null ? extrinsicXmlNode.Attributes.Count > 0 ? extrinsicXmlNode.Attributes[0].Value : string.Empty : string.Empty,
						   Value = extrinsicXmlNode.InnerXml
					   };

			foreach (var punchOutOrderRequestItemOutExtrinsic in list)
			{
				this.PunchOutOrderRequestUtilities.AddPunchOutOrderRequestExtrisic(punchOutOrderRequest, punchOutOrderRequestItemOutExtrinsic);
			}
		}
	}
}
