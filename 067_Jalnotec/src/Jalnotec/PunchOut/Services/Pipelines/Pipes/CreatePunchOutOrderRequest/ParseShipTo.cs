/*
 * Copies the ship-to address in the cXML order request header from result.XmlDocument onto
 * result.PunchOutOrderRequest, field for field in the same layout as the header bill-to pipe.
 * Single values are read one path at a time through xmlHelper. Repeatable DeliverTo and Street
 * elements are selected as lists and spread over fixed, numbered properties. No unit-of-work call
 * is made. Its Order of 500 places it after the bill-to pipe (400) and before the extrinsic pipes
 * (600, 700) and ParseItems (800).
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
	[DependencyName("ParseShipTo")]
	public sealed class ParseShipTo : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>
	{
		/// <summary>
		/// Every read below goes through this helper, and every path starts at the cXML element
		/// under OrderRequestHeader/ShipTo.
		/// </summary>
		private readonly IXmlHelper xmlHelper;

		public int Order => 500;

		public ParseShipTo(IXmlHelper xmlHelper)
		{
			this.xmlHelper = xmlHelper;
		}

		public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
		{
			// The address ID, the country's isoCountryCode and the telephone CountryCode's
			// isoCountryCode are attributes, read by GetAttributeInnerText with the element path
			// and the attribute name. All the other values are element text.
			result.PunchOutOrderRequest.ShipToAddressId = xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address", "addressID");
			result.PunchOutOrderRequest.ShipToCity = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/City");
			result.PunchOutOrderRequest.ShipToName = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Name");
			result.PunchOutOrderRequest.ShipToCountry = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/Country");
			result.PunchOutOrderRequest.ShipToPostalCode = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/PostalCode");
			result.PunchOutOrderRequest.ShipToState = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/State");
			result.PunchOutOrderRequest.ShipToIsoCountryCode = xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/Country", "isoCountryCode");
			result.PunchOutOrderRequest.ShipToEmail = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Email");
			// The telephone is stored as three separate parts, Number, AreaOrCityCode and
			// CountryCode, each read from its own element.
			result.PunchOutOrderRequest.ShipToTelephoneNumber = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/Number");
			result.PunchOutOrderRequest.ShipToTelephoneAreaOrCityCode = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/AreaOrCityCode");
			result.PunchOutOrderRequest.ShipToTelephoneCountryCode = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/CountryCode");
			result.PunchOutOrderRequest.ShipToTelephoneIsoCountryCode = xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/CountryCode", "isoCountryCode");

			// Only the first two DeliverTo elements are kept. With none, both ShipToDeliver
			// properties are set to an empty string rather than left unset.
			var shipToDeliverTos = xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/DeliverTo");
			result.PunchOutOrderRequest.ShipToDeliver1 = shipToDeliverTos.Count > 0 ? shipToDeliverTos[0].InnerText : string.Empty;
			result.PunchOutOrderRequest.ShipToDeliver2 = shipToDeliverTos.Count > 1 ? shipToDeliverTos[1].InnerText : string.Empty;

			// Street elements map in document order to ShipToStreet through ShipToStreet4. With
			// two Street elements, the first two properties are filled and ShipToStreet3 and
			// ShipToStreet4 become empty. A fifth or later Street is not stored.
			var shipToStreets = xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/Street");
			result.PunchOutOrderRequest.ShipToStreet = shipToStreets.Count > 0 ? shipToStreets[0].InnerText : string.Empty;
			result.PunchOutOrderRequest.ShipToStreet2 = shipToStreets.Count > 1 ? shipToStreets[1].InnerText : string.Empty;
			result.PunchOutOrderRequest.ShipToStreet3 = shipToStreets.Count > 2 ? shipToStreets[2].InnerText : string.Empty;
			result.PunchOutOrderRequest.ShipToStreet4 = shipToStreets.Count > 3 ? shipToStreets[3].InnerText : string.Empty;

			// The same result is returned, so later pipes read these values from the shared
			// request object.
			return result;
		}
	}
}
