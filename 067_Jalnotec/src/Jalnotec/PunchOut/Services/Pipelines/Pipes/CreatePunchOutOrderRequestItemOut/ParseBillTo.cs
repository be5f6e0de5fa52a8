/*
 * Copies the bill-to address of one ItemOut node onto result.PunchOutOrderRequestItemOut, the
 * entity ParseAdditionalValues (Order 100) creates. Paths are relative to parameter.XmlNode, so
 * only a BillTo inside this ItemOut is read. It stores fewer fields than the header bill-to pipe:
 * there is no email or telephone. It is registered under the name "ItemOutBillTo", and it sets
 * properties only, making no Save call.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequestItemOut
{
	[DependencyName("ItemOutBillTo")]
	public sealed class ParseBillTo : IPipe<CreatePunchOutOrderRequestItemOutParameter, CreatePunchOutOrderRequestItemOutResult>
	{
		private readonly IXmlHelper xmlHelper;

		public int Order => 200;

		public ParseBillTo(IXmlHelper xmlHelper)
		{
			this.xmlHelper = xmlHelper;
		}

		public CreatePunchOutOrderRequestItemOutResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestItemOutParameter parameter, CreatePunchOutOrderRequestItemOutResult result)
		{
			// Attributes are read by selecting the element first and passing that node to the
			// attribute overload. Element text is read through the path overload.
			result.PunchOutOrderRequestItemOut.BillToAddressId = xmlHelper.GetAttributeInnerText(xmlHelper.SelectSingleNode(parameter.XmlNode, "BillTo/Address"), "addressID");
			result.PunchOutOrderRequestItemOut.BillToCountry = xmlHelper.GetInnerText(parameter.XmlNode, "BillTo/Address/PostalAddress/Country");
			result.PunchOutOrderRequestItemOut.BillToCity = xmlHelper.GetInnerText(parameter.XmlNode, "BillTo/Address/PostalAddress/City");
			result.PunchOutOrderRequestItemOut.BillToName = xmlHelper.GetInnerText(parameter.XmlNode, "BillTo/Address/Name");
			result.PunchOutOrderRequestItemOut.BillToPostalCode = xmlHelper.GetInnerText(parameter.XmlNode, "BillTo/Address/PostalAddress/PostalCode");
			result.PunchOutOrderRequestItemOut.BillToState = xmlHelper.GetInnerText(parameter.XmlNode, "BillTo/Address/PostalAddress/State");
			result.PunchOutOrderRequestItemOut.BillToIsoCountryCode = xmlHelper.GetAttributeInnerText(xmlHelper.SelectSingleNode(parameter.XmlNode, "BillTo/Address/PostalAddress/Country"), "isoCountryCode");

			// Only the first two DeliverTo elements are kept. A missing second one leaves
			// BillToDeliver2 empty.
			var billToDeliverTos = xmlHelper.SelectNodes(parameter.XmlNode, "BillTo/Address/PostalAddress/DeliverTo");
			result.PunchOutOrderRequestItemOut.BillToDeliver1 = billToDeliverTos.Count > 0 ? billToDeliverTos[0].InnerText : string.Empty;
			result.PunchOutOrderRequestItemOut.BillToDeliver2 = billToDeliverTos.Count > 1 ? billToDeliverTos[1].InnerText : string.Empty;

			// Up to four Street elements fill BillToStreet through BillToStreet4 in document
			// order. For example, one Street element fills BillToStreet and sets the other three
			// to an empty string.
			var billTosTos = xmlHelper.SelectNodes(parameter.XmlNode, "BillTo/Address/PostalAddress/Street");
			result.PunchOutOrderRequestItemOut.BillToStreet = billTosTos.Count > 0 ? billTosTos[0].InnerText : string.Empty;
			result.PunchOutOrderRequestItemOut.BillToStreet2 = billTosTos.Count > 1 ? billTosTos[1].InnerText : string.Empty;
			result.PunchOutOrderRequestItemOut.BillToStreet3 = billTosTos.Count > 2 ? billTosTos[2].InnerText : string.Empty;
			result.PunchOutOrderRequestItemOut.BillToStreet4 = billTosTos.Count > 3 ? billTosTos[3].InnerText : string.Empty;

			// The same result goes on to the ship-to pipe at Order 300.
			return result;
		}
	}
}
