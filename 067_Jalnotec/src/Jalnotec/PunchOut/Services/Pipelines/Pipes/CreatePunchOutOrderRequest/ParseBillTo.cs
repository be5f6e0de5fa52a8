/*
 * Copies the bill-to address in the cXML order request header from result.XmlDocument onto
 * result.PunchOutOrderRequest. Single-value fields are read one path at a time through xmlHelper.
 * Repeatable DeliverTo and Street elements are selected as lists and spread over fixed, numbered
 * properties. The pipe only sets properties on the request object the result already holds,
 * returns that same result and makes no unit-of-work call. Its Order of 400 is the lowest among
 * the shown pipes of this pipeline, below ParseShipTo (500), ParseExtrinsics (600),
 * ParseCustomProperties (700) and ParseItems (800).
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
	[DependencyName("ParseBillTo")]
	public sealed class ParseBillTo : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>
	{
		/// <summary>
		/// Every read below goes through this helper, and every path starts at the cXML element
		/// rather than at a selected node.
		/// </summary>
		private readonly IXmlHelper xmlHelper;

		public int Order => 400;

		public ParseBillTo(IXmlHelper xmlHelper)
		{
			this.xmlHelper = xmlHelper;
		}

		public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
		{
			// The address ID and the two ISO country codes are attributes, so they are read with
			// GetAttributeInnerText, which takes the element path and the attribute name. Every
			// other field is element text.
			result.PunchOutOrderRequest.BillToAddressId = xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address", "addressID");
			result.PunchOutOrderRequest.BillToCity = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/City");
			result.PunchOutOrderRequest.BillToName = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Name");
			result.PunchOutOrderRequest.BillToCountry = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/Country");
			result.PunchOutOrderRequest.BillToPostalCode = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/PostalCode");
			result.PunchOutOrderRequest.BillToState = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/State");
			result.PunchOutOrderRequest.BillToIsoCountryCode = xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/Country", "isoCountryCode");
			result.PunchOutOrderRequest.BillToEmail = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Email");
			// The phone number is split over three sibling elements, Number, AreaOrCityCode and
			// CountryCode, and each is stored in its own property.
			result.PunchOutOrderRequest.BillToTelephoneNumber = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/Number");
			result.PunchOutOrderRequest.BillToTelephoneAreaOrCityCode = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/AreaOrCityCode");
			result.PunchOutOrderRequest.BillToTelephoneCountryCode = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/CountryCode");
			result.PunchOutOrderRequest.BillToTelephoneIsoCountryCode = xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/Phone/TelephoneNumber/CountryCode", "isoCountryCode");

			// DeliverTo may repeat, but only the first two are kept. With a single DeliverTo,
			// BillToDeliver1 gets its text and BillToDeliver2 is set to an empty string.
			var billToDeliverTos = xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/DeliverTo");
			result.PunchOutOrderRequest.BillToDeliver1 = billToDeliverTos.Count > 0 ? billToDeliverTos[0].InnerText : string.Empty;
			result.PunchOutOrderRequest.BillToDeliver2 = billToDeliverTos.Count > 1 ? billToDeliverTos[1].InnerText : string.Empty;

			// Street elements fill up to four properties in document order. With three Street
			// elements, BillToStreet, BillToStreet2 and BillToStreet3 are filled, BillToStreet4
			// becomes empty, and a fifth or later Street is not stored. Each Count guard keeps the
			// indexer inside the list.
			var billTosTos = xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/BillTo/Address/PostalAddress/Street");
			result.PunchOutOrderRequest.BillToStreet = billTosTos.Count > 0 ? billTosTos[0].InnerText : string.Empty;
			result.PunchOutOrderRequest.BillToStreet2 = billTosTos.Count > 1 ? billTosTos[1].InnerText : string.Empty;
			result.PunchOutOrderRequest.BillToStreet3 = billTosTos.Count > 2 ? billTosTos[2].InnerText : string.Empty;
			result.PunchOutOrderRequest.BillToStreet4 = billTosTos.Count > 3 ? billTosTos[3].InnerText : string.Empty;

			// The same result instance is returned, so pipes that run after this one see these
			// properties on the request.
			return result;
		}
	}
}
