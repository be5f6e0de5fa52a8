/*
 * Fills the per-item ship-to address of one cXML ItemOut node into the item-out entity that
 * ParseAdditionalValues placed on the result. It reads the same fields as the order-level ship-to
 * pipe, minus email and phone, but relative to parameter.XmlNode. Name, country, city, postal code
 * and state come from element text; the address id and ISO country code come from attributes.
 * Repeated DeliverTo and Street elements fill numbered fields by position. Nothing is inserted or
 * saved here.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequestItemOut
{
    public sealed class ParseShipTo : IPipe<CreatePunchOutOrderRequestItemOutParameter, CreatePunchOutOrderRequestItemOutResult>, IMultiInstanceDependency
    {
        private IXmlHelper xmlHelper;

        public ParseShipTo(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        /// <summary>
        /// Order 300 sits between the bill-to pipe (200) and the item extrinsic pipe (400).
        /// </summary>
        public int Order
        {
            get
            {
                return 300;
            }
        }

        public CreatePunchOutOrderRequestItemOutResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestItemOutParameter parameter, CreatePunchOutOrderRequestItemOutResult result)
        {
            // The Address and Country elements are selected first, so their addressID and
            // isoCountryCode attributes can be read from those nodes.
            result.PunchOutOrderRequestItemOut.ShipToAddressId = xmlHelper.GetAttributeInnerText(xmlHelper.SelectSingleNode(parameter.XmlNode, "ShipTo/Address"), "addressID");
            result.PunchOutOrderRequestItemOut.ShipToCountry = xmlHelper.GetInnerText(parameter.XmlNode, "ShipTo/Address/PostalAddress/Country");
            result.PunchOutOrderRequestItemOut.ShipToCity = xmlHelper.GetInnerText(parameter.XmlNode, "ShipTo/Address/PostalAddress/City");
            result.PunchOutOrderRequestItemOut.ShipToName = xmlHelper.GetInnerText(parameter.XmlNode, "ShipTo/Address/Name");
            result.PunchOutOrderRequestItemOut.ShipToPostalCode = xmlHelper.GetInnerText(parameter.XmlNode, "ShipTo/Address/PostalAddress/PostalCode");
            result.PunchOutOrderRequestItemOut.ShipToState = xmlHelper.GetInnerText(parameter.XmlNode, "ShipTo/Address/PostalAddress/State");
            result.PunchOutOrderRequestItemOut.ShipToIsoCountryCode = xmlHelper.GetAttributeInnerText(xmlHelper.SelectSingleNode(parameter.XmlNode, "ShipTo/Address/PostalAddress/Country"), "isoCountryCode");
            // There are two DeliverTo slots: a single element sets ShipToDeliver1 and leaves
            // ShipToDeliver2 empty.
            var deliverToNodes = this.xmlHelper.SelectNodes(parameter.XmlNode, "ShipTo/Address/PostalAddress/DeliverTo");
            result.PunchOutOrderRequestItemOut.ShipToDeliver1 = deliverToNodes.Count > 0 ? deliverToNodes[0].InnerText : string.Empty;
            result.PunchOutOrderRequestItemOut.ShipToDeliver2 = deliverToNodes.Count > 1 ? deliverToNodes[1].InnerText : string.Empty;
            // Four Street slots are filled by index. With no Street elements all four are empty
            // strings, and a fifth element is not stored.
            var streetNodes = this.xmlHelper.SelectNodes(parameter.XmlNode, "ShipTo/Address/PostalAddress/Street");
            result.PunchOutOrderRequestItemOut.ShipToStreet = streetNodes.Count > 0 ? streetNodes[0].InnerText : string.Empty;
            result.PunchOutOrderRequestItemOut.ShipToStreet2 = streetNodes.Count > 1 ? streetNodes[1].InnerText : string.Empty;
            result.PunchOutOrderRequestItemOut.ShipToStreet3 = streetNodes.Count > 2 ? streetNodes[2].InnerText : string.Empty;
            result.PunchOutOrderRequestItemOut.ShipToStreet4 = streetNodes.Count > 3 ? streetNodes[3].InnerText : string.Empty;
            return result;
        }
    }
}
