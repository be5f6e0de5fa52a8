/*
 * Copies the ship-to address of one ItemOut node onto the line item that ParseAdditionalValues
 * created at Order 100, with the same field set and the same list handling as the item bill-to
 * pipe. Paths are relative to parameter.XmlNode, so only a ShipTo inside this ItemOut is read, and
 * the header ship-to is not used. It is registered as "ItemOutShipTo", has Order 300 and makes no
 * Save call.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequestItemOut
{
	[DependencyName("ItemOutShipTo")]
	public sealed class ParseShipTo : IPipe<CreatePunchOutOrderRequestItemOutParameter, CreatePunchOutOrderRequestItemOutResult>
	{
		private readonly IXmlHelper xmlHelper;

		public int Order => 300;

		public ParseShipTo(IXmlHelper xmlHelper)
		{
			this.xmlHelper = xmlHelper;
		}

		public CreatePunchOutOrderRequestItemOutResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestItemOutParameter parameter, CreatePunchOutOrderRequestItemOutResult result)
		{
			// The addressID and isoCountryCode attributes are read from a node selected first. The
			// remaining values are element text read by path.
			result.PunchOutOrderRequestItemOut.ShipToAddressId = xmlHelper.GetAttributeInnerText(xmlHelper.SelectSingleNode(parameter.XmlNode, "ShipTo/Address"), "addressID");
			result.PunchOutOrderRequestItemOut.ShipToCountry = xmlHelper.GetInnerText(parameter.XmlNode, "ShipTo/Address/PostalAddress/Country");
			result.PunchOutOrderRequestItemOut.ShipToCity = xmlHelper.GetInnerText(parameter.XmlNode, "ShipTo/Address/PostalAddress/City");
			result.PunchOutOrderRequestItemOut.ShipToName = xmlHelper.GetInnerText(parameter.XmlNode, "ShipTo/Address/Name");
			result.PunchOutOrderRequestItemOut.ShipToPostalCode = xmlHelper.GetInnerText(parameter.XmlNode, "ShipTo/Address/PostalAddress/PostalCode");
			result.PunchOutOrderRequestItemOut.ShipToState = xmlHelper.GetInnerText(parameter.XmlNode, "ShipTo/Address/PostalAddress/State");
			result.PunchOutOrderRequestItemOut.ShipToIsoCountryCode = xmlHelper.GetAttributeInnerText(xmlHelper.SelectSingleNode(parameter.XmlNode, "ShipTo/Address/PostalAddress/Country"), "isoCountryCode");

			// At most two DeliverTo values are kept. Any extra DeliverTo elements are ignored, and
			// missing ones become an empty string.
			var shipToDeliverTos = xmlHelper.SelectNodes(parameter.XmlNode, "ShipTo/Address/PostalAddress/DeliverTo");
			result.PunchOutOrderRequestItemOut.ShipToDeliver1 = shipToDeliverTos.Count > 0 ? shipToDeliverTos[0].InnerText : string.Empty;
			result.PunchOutOrderRequestItemOut.ShipToDeliver2 = shipToDeliverTos.Count > 1 ? shipToDeliverTos[1].InnerText : string.Empty;

			// Street elements fill ShipToStreet through ShipToStreet4 by position. For example,
			// four Street elements fill all four properties, and a fifth one is dropped.
			var shipToStreets = xmlHelper.SelectNodes(parameter.XmlNode, "ShipTo/Address/PostalAddress/Street");
			result.PunchOutOrderRequestItemOut.ShipToStreet = shipToStreets.Count > 0 ? shipToStreets[0].InnerText : string.Empty;
			result.PunchOutOrderRequestItemOut.ShipToStreet2 = shipToStreets.Count > 1 ? shipToStreets[1].InnerText : string.Empty;
			result.PunchOutOrderRequestItemOut.ShipToStreet3 = shipToStreets.Count > 2 ? shipToStreets[2].InnerText : string.Empty;
			result.PunchOutOrderRequestItemOut.ShipToStreet4 = shipToStreets.Count > 3 ? shipToStreets[3].InnerText : string.Empty;

			// The same result continues to the item extrinsic pipe at Order 400.
			return result;
		}
	}
}
