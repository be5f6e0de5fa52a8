/*
 * Copies the order-level ship-to address of a cXML order request onto the PunchOutOrderRequest
 * entity. Every value is read by a path from the document root under
 * OrderRequestHeader/ShipTo/Address. Name, city, state, postal code, email and phone parts come
 * from element text; the address id and both ISO country codes come from attributes. Repeating
 * DeliverTo and Street elements are spread over numbered fields by position. Nothing is inserted
 * or saved here; the entity is only filled in.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
    public sealed class ParseShipTo : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>, IMultiInstanceDependency
    {
        private IXmlHelper xmlHelper;

        public ParseShipTo(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public int Order
        {
            get
            {
                return 500;
            }
        }

        public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
        {
            // A local alias for the entity held by the result, so the assignments below change
            // that same object.
            var punchOutOrderRequest = result.PunchOutOrderRequest;
            // addressID is an attribute of Address, so the attribute overload takes the element
            // path and the attribute name separately.
            punchOutOrderRequest.ShipToAddressId = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address", "addressID");
            punchOutOrderRequest.ShipToCity = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/City");
            punchOutOrderRequest.ShipToName = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Name");
            punchOutOrderRequest.ShipToCountry = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/Country");
            punchOutOrderRequest.ShipToPostalCode = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/PostalCode");
            punchOutOrderRequest.ShipToState = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/State");
            // The ISO code comes from an attribute on the same Country element whose text fills
            // ShipToCountry.
            punchOutOrderRequest.ShipToIsoCountryCode = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/Country", "isoCountryCode");
            punchOutOrderRequest.ShipToEmail = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Email");
            // Number, area code and country code are sibling elements under TelephoneNumber. The
            // CountryCode element also carries the isoCountryCode attribute that is read below.
            punchOutOrderRequest.ShipToTelephoneNumber = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/Number");
            punchOutOrderRequest.ShipToTelephoneAreaOrCityCode = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/AreaOrCityCode");
            punchOutOrderRequest.ShipToTelephoneCountryCode = xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/CountryCode");
            punchOutOrderRequest.ShipToTelephoneIsoCountryCode = this.xmlHelper.GetAttributeInnerText(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/Phone/TelephoneNumber/CountryCode", "isoCountryCode");
            // Up to two DeliverTo lines are kept in document order. A missing one becomes an empty
            // string, and a third or later one is not stored.
            var deliverToNodes = this.xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/DeliverTo");
            punchOutOrderRequest.ShipToDeliver1 = deliverToNodes.Count > 0 ? deliverToNodes[0].InnerText : string.Empty;
            punchOutOrderRequest.ShipToDeliver2 = deliverToNodes.Count > 1 ? deliverToNodes[1].InnerText : string.Empty;
            // Street lines map to four fields by position. With three Street elements,
            // ShipToStreet, ShipToStreet2 and ShipToStreet3 get their text and ShipToStreet4 is
            // empty; a fifth element would not be stored.
            var streetNodes = this.xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/ShipTo/Address/PostalAddress/Street");
            punchOutOrderRequest.ShipToStreet = streetNodes.Count > 0 ? streetNodes[0].InnerText : string.Empty;
            punchOutOrderRequest.ShipToStreet2 = streetNodes.Count > 1 ? streetNodes[1].InnerText : string.Empty;
            punchOutOrderRequest.ShipToStreet3 = streetNodes.Count > 2 ? streetNodes[2].InnerText : string.Empty;
            punchOutOrderRequest.ShipToStreet4 = streetNodes.Count > 3 ? streetNodes[3].InnerText : string.Empty;
            return result;
        }
    }
}
