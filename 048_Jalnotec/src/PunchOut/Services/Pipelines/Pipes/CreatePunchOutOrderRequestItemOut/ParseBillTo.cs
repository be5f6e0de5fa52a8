/*
 * Fills the per-item bill-to address of one cXML ItemOut node into the item-out entity already on
 * the result. Values come from BillTo/Address beneath parameter.XmlNode. Name, country, city,
 * postal code and state come from element text; the address id and ISO country code come from
 * attributes. The pipe relies on ParseAdditionalValues having set
 * result.PunchOutOrderRequestItemOut; its Order of 200 is above that pipe's 100. It makes no
 * insert or save.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequestItemOut
{
    public sealed class ParseBillTo : IPipe<CreatePunchOutOrderRequestItemOutParameter, CreatePunchOutOrderRequestItemOutResult>, IMultiInstanceDependency
    {
        private IXmlHelper xmlHelper;

        public ParseBillTo(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public int Order
        {
            get
            {
                return 200;
            }
        }

        public CreatePunchOutOrderRequestItemOutResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestItemOutParameter parameter, CreatePunchOutOrderRequestItemOutResult result)
        {
            // addressID and isoCountryCode are attributes, so their element is selected first and
            // the attribute is read from that node.
            result.PunchOutOrderRequestItemOut.BillToAddressId = xmlHelper.GetAttributeInnerText(xmlHelper.SelectSingleNode(parameter.XmlNode, "BillTo/Address"), "addressID");
            result.PunchOutOrderRequestItemOut.BillToCountry = xmlHelper.GetInnerText(parameter.XmlNode, "BillTo/Address/PostalAddress/Country");
            result.PunchOutOrderRequestItemOut.BillToCity = xmlHelper.GetInnerText(parameter.XmlNode, "BillTo/Address/PostalAddress/City");
            result.PunchOutOrderRequestItemOut.BillToName = xmlHelper.GetInnerText(parameter.XmlNode, "BillTo/Address/Name");
            result.PunchOutOrderRequestItemOut.BillToPostalCode = xmlHelper.GetInnerText(parameter.XmlNode, "BillTo/Address/PostalAddress/PostalCode");
            result.PunchOutOrderRequestItemOut.BillToState = xmlHelper.GetInnerText(parameter.XmlNode, "BillTo/Address/PostalAddress/State");
            result.PunchOutOrderRequestItemOut.BillToIsoCountryCode = xmlHelper.GetAttributeInnerText(xmlHelper.SelectSingleNode(parameter.XmlNode, "BillTo/Address/PostalAddress/Country"), "isoCountryCode");
            // At most two DeliverTo lines are kept, in document order, and missing ones become
            // empty strings.
            var deliverToNodes = this.xmlHelper.SelectNodes(parameter.XmlNode, "BillTo/Address/PostalAddress/DeliverTo");
            result.PunchOutOrderRequestItemOut.BillToDeliver1 = deliverToNodes.Count > 0 ? deliverToNodes[0].InnerText : string.Empty;
            result.PunchOutOrderRequestItemOut.BillToDeliver2 = deliverToNodes.Count > 1 ? deliverToNodes[1].InnerText : string.Empty;
            // Street elements fill four fields by position. Two Street elements set BillToStreet
            // and BillToStreet2 and leave BillToStreet3 and BillToStreet4 empty; any beyond the
            // fourth are not stored.
            var streetNodes = this.xmlHelper.SelectNodes(parameter.XmlNode, "BillTo/Address/PostalAddress/Street");
            result.PunchOutOrderRequestItemOut.BillToStreet = streetNodes.Count > 0 ? streetNodes[0].InnerText : string.Empty;
            result.PunchOutOrderRequestItemOut.BillToStreet2 = streetNodes.Count > 1 ? streetNodes[1].InnerText : string.Empty;
            result.PunchOutOrderRequestItemOut.BillToStreet3 = streetNodes.Count > 2 ? streetNodes[2].InnerText : string.Empty;
            result.PunchOutOrderRequestItemOut.BillToStreet4 = streetNodes.Count > 3 ? streetNodes[3].InnerText : string.Empty;
            return result;
        }
    }
}
